/*
 * Wraps remote storage calls made through store.Client to list, probe, download and upload entries
 * whose keys come from StringTable2. Most methods report failure as false or as a tuple whose
 * first item is false, and LoadPairAsync also catches parse exceptions. UploadAsync and
 * PushSnapshotAsync must pass the vez check before deleting and rewriting remote entries, and
 * UploadAsync must also pass vfa. The store and logger fields are set once in the constructor and
 * shared by every method.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Extensions.Logging;

internal sealed partial class CloudSyncService
{
    private readonly ObservableStore store;
    /// <summary>
    /// May be null: LoadPairAsync logs through it with a null-conditional call.
    /// </summary>
    private readonly Microsoft.Extensions.Logging.ILogger logger;

    public CloudSyncService(ObservableStore observableStore, Microsoft.Extensions.Logging.ILogger log)
    {
        store = observableStore;
        logger = log;
    }

    /// <summary>
    /// Returns the result of dozh unchanged; this call passes true where HasEntryAsync and
    /// HasRemoteEntryAsync pass false.
    /// </summary>
    public async System.Threading.Tasks.Task<System.Tuple<bool, System.Collections.Generic.List<FileDescriptor>>> ListEntriesAsync(System.IProgress<int> progress, System.Threading.CancellationToken token)
    {
        return await store.Client.dxnj.dozh(StringTable2.prefixedThird, true, progress, token).ConfigureAwait(false);
    }

    /// <summary>
    /// Returns false if the listing fails. Returns true if any listed descriptor passes gdsf and
    /// its frkx equals StringTable2.prefix. An empty or non-matching list falls through to the
    /// synchronous dozh overload for that prefix.
    /// </summary>
    public async System.Threading.Tasks.Task<bool> HasEntryAsync(System.IProgress<int> progress, System.Threading.CancellationToken token)
    {
        System.Tuple<bool, System.Collections.Generic.List<FileDescriptor>> fileResult = await store.Client.dxnj.dozh(SeedTableC.dwgy(1650300686), false, progress, token).ConfigureAwait(false);
        if (!fileResult.Item1)
        {
            return false;
        }

        foreach (var file in fileResult.Item2)
        {
            if (file.gdsf() && file.frkx() == StringTable2.prefix)
                return true;
        }

        return store.Client.dxnj.dozh(StringTable2.prefix);
    }

    public async System.Threading.Tasks.Task<System.Tuple<bool, System.Collections.Generic.List<FileDescriptor>>> AcquireLockAsync(System.IProgress<int> progress, System.Threading.CancellationToken token)
    {
        uint previousValue;
        byte previousArg;
        // ftmm reports through its return value whether the current pair was read. Only then is it
        // replaced with 0x400 and 1 for the duration of the call.
        bool restorePrevious = store.ftmm(out previousValue, out previousArg);
        if (restorePrevious)
        {
            store.ftmm(0x400, 1);
        }
        try
        {
            return await store.Client.dxnj.dozh(StringTable2.prefixedFourth, true, progress, token).ConfigureAwait(false);
        }
        finally
        {
            // Runs after success, failure, exception or cancellation, so the earlier pair read by
            // ftmm is put back whenever it was replaced.
            if (restorePrevious)
            {
                store.ftmm(previousValue, previousArg);
            }
        }
    }

    public async System.Threading.Tasks.Task<System.Tuple<bool, BufferSet2, BufferSet2>> LoadPairAsync(System.IProgress<int> progress, System.Threading.CancellationToken token)
    {
        // Both downloads run one after the other and finish before either flag is checked, so a
        // failed first download still triggers the second.
        System.Tuple<bool, byte[]> firstFileResult = await store.Client.dxnj.dozh(StringTable2.prefixedFirst, progress, token).ConfigureAwait(false);
        System.Tuple<bool, byte[]> secondFileResult = await store.Client.dxnj.dozh(StringTable2.prefixedSecond, progress, token).ConfigureAwait(false);
        if (!firstFileResult.Item1 || !secondFileResult.Item1)
        {
            return new System.Tuple<bool, BufferSet2, BufferSet2>(false, null, null);
        }

        BufferSet2 a = new BufferSet2();
        BufferSet2 b = new BufferSet2();

        try
        {
            // A false return from exdj fails the load but leaves both remote entries in place.
            if (!a.exdj(firstFileResult.Item2) || !b.exdj(secondFileResult.Item2))
            {
                return new System.Tuple<bool, BufferSet2, BufferSet2>(false, null, null);
            }
        }
        catch (Exception exc)
        {
            logger?.LogError(exc, SeedTableC.dwgy(1707526739));
            // Only an exception during parsing deletes both remote entries before failing.
            store.Client.dxnj.dozi(StringTable2.prefixedFirst);
            store.Client.dxnj.dozi(StringTable2.prefixedSecond);
            return new System.Tuple<bool, BufferSet2, BufferSet2>(false, null, null);
        }

        return new System.Tuple<bool, BufferSet2, BufferSet2>(true, a, b);
    }

    public async System.Threading.Tasks.Task<bool> UploadAsync(string path, byte[] data, System.IProgress<int> progress, System.Threading.CancellationToken token)
    {
        bool result = await vez(progress, token).ConfigureAwait(false);
        if (!result)
        {
            return false;
        }

        bool confirmed = await vfa(progress, token).ConfigureAwait(false);
        if (!confirmed)
        {
            return false;
        }

        // The key is prefixedThird, then a string from SeedTableC, then path. The old entry under
        // that key is deleted before gcae writes data stamped with the current UTC time.
        string name = string.Concat(StringTable2.prefixedThird, SeedTableC.dwgy(1692284721), path);
        store.Client.dxnj.dozi(name);
        bool result2 = await store.Client.dxnj.gcae(data, DateTime.UtcNow, name, progress, token).ConfigureAwait(false);

        return result2;
    }

    /// <summary>
    /// Mirrors HasEntryAsync with the roles of StringTable2.prefix and prefixedThird swapped.
    /// </summary>
    public async System.Threading.Tasks.Task<bool> HasRemoteEntryAsync(System.IProgress<int> progress, System.Threading.CancellationToken token)
    {
        System.Tuple<bool, System.Collections.Generic.List<FileDescriptor>> fileResult = await store.Client.dxnj.dozh(StringTable2.prefix, false, progress, token).ConfigureAwait(false);
        if (!fileResult.Item1)
        {
            return false;
        }

        foreach (var file in fileResult.Item2)
        {
            if (file.gdsf() && file.frkx() == StringTable2.prefixedThird)
                return true;
        }

        return store.Client.dxnj.dozh(StringTable2.prefixedThird);
    }

    public async System.Threading.Tasks.Task<bool> PushSnapshotAsync(BufferSet2 snapshotA, BufferSet2 snapshotB, System.IProgress<int> progress, System.Threading.CancellationToken token)
    {
        bool result = await vez(progress, token).ConfigureAwait(false);
        if (!result)
        {
            return false;
        }

        // Each entry is deleted before exdj is checked. When exdj returns false, that entry stays
        // deleted and no upload replaces it.
        store.Client.dxnj.dozi(StringTable2.prefixedFirst);
        if (snapshotA.exdj())
        {
            byte[] firstData = snapshotA.gdnh();
            bool firstUploaded = await store.Client.dxnj.gcae(firstData, DateTime.UtcNow, StringTable2.prefixedFirst, progress, token).ConfigureAwait(false);
            // A failed first upload returns before the second entry is deleted or touched.
            if (!firstUploaded)
            {
                return false;
            }
        }

        store.Client.dxnj.dozi(StringTable2.prefixedSecond);
        if (snapshotB.exdj())
        {
            byte[] secondData = snapshotB.gdnh();
            bool secondUploaded = await store.Client.dxnj.gcae(secondData, DateTime.UtcNow, StringTable2.prefixedSecond, progress, token).ConfigureAwait(false);
            if (!secondUploaded)
            {
                return false;
            }
        }

        // After both entries are handled, the overall result comes from dxnz.fzbb, not from the
        // uploads.
        return store.Client.dxnz.fzbb();
    }
}
