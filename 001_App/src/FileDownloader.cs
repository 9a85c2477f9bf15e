/*
 * Moves byte data to and from a target in chunks, retrying a failing chunk with a smaller size,
 * and checks whole transfers with a checksum. The three private WriteFileAsync overloads slice the
 * data and pass each slice to the matching public WriteChunkAsync. ReadFileVerifiedAsync works the
 * same way in reverse: it calls ReadRangeAsync and copies the results into a buffer sized from a
 * file entry. Each single-operation public method wraps a synchronous helper in a started Task and
 * awaits it without resuming on the captured context. Chunk sizes depend on whether blfn.aagq
 * reports an Ethernet connection.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

/// <summary>Transfers files in chunks and verifies them by CRC.</summary>
public sealed partial class FileDownloader : DownloaderBase
{
    /// <summary>Writes the data to the given path chunk by chunk, shrinking the chunk on failure, then checks the CRC.</summary>
    private async Task<bool> WriteFileAsync(ReadOnlyMemory<byte> data, string path, IProgress<Tuple<int, string>> progress, CancellationToken cancellationToken)
    {
        progress?.Report(new Tuple<int, string>(0, ResourceStringsA.wtm(1472618745)));
        // The same afnv() call is repeated before every false return below, so a failed transfer
        // ends with the same call it started with.
        afnv();
        // Defaults are 256 KiB chunks that shrink by 64 KiB per failure down to 2 KiB. Ethernet
        // raises these to 2 MiB, 256 KiB and 64 KiB.
        int chunkSize = 262144;
        int step = 65536;
        int minChunkSize = 2048;
        if (blfn.aagq == ConnectionOptions2.Ethernet)
        {
            chunkSize = 2097152;
            step = 262144;
            minChunkSize = 65536;
        }
        int offset = 0;
        // chunkSize is not reset between chunks, so a size reduced by failures stays in effect for
        // the rest of the data. Empty data skips the loop and goes straight to the checksum step.
        while (offset < data.Length)
        {
            int tries = 0;
            while (true)
            {
                // Math.Min trims only the last slice. For example, 600000 bytes at 262144 gives
                // slices of 262144, 262144 and 75712.
                ReadOnlyMemory<byte> chunk = data.Slice(offset, Math.Min(data.Length - offset, chunkSize));
                if (await WriteChunkAsync(chunk, path, null, cancellationToken))
                {
                    break;
                }
                // tries is checked before it is incremented, so a chunk gets 11 attempts (the
                // first plus 10 retries) before the whole write gives up.
                if (tries >= 10)
                {
                    afnv();
                    return false;
                }
                // Non-Ethernet trace: 262144 becomes 196608, then 131072, then 65536, then 0,
                // which is clamped to 2048. Ethernet reaches its 65536 floor after eight failures.
                chunkSize -= step;
                if (chunkSize < minChunkSize)
                {
                    chunkSize = minChunkSize;
                }
                blfp?.LogDebug(ResourceStringsA.wtm(1647384323), Array.Empty<object>());
                tries++;
            }
            // The percentage uses the offset before this chunk is added. For 1048576 bytes in
            // 262144-byte chunks it reports 0, 25, 50 and 75, and the 100 comes after the loop.
            progress?.Report(new Tuple<int, string>((int)((double)offset / (double)data.Length * 100.0), ResourceStringsA.wtm(894402867) + SizeFormatter.cnrb((long)offset, ResourceStringsA.wtm(401084296)) + ResourceStringsA.wtm(1398533791) + SizeFormatter.cnrb((long)data.Length, ResourceStringsA.wtm(376146338))));
            // The success branch breaks before any shrinking, so chunkSize here is the size that
            // was written. On the last slice the offset may pass data.Length, which simply ends
            // the loop.
            offset += chunkSize;
        }
        progress?.Report(new Tuple<int, string>(100, ResourceStringsA.wtm(739570163)));
        uint remoteCrc;
        // The remote checksum is fetched only after every chunk is written, and a failure to fetch
        // it counts as a failed write.
        if (!afnu(path, out remoteCrc))
        {
            afnv();
            return false;
        }
        // The checksum covers the whole local buffer. A file is reported good only when this value
        // equals the one returned for the path.
        uint localCrc = Crc32Calculator.bben(data.Span, 0, data.Length, uint.MaxValue, uint.MaxValue);
        if (remoteCrc != localCrc)
        {
            blfp?.LogWarning(ResourceStringsA.wtm(1011939607) ?? string.Empty, Array.Empty<object>());
            afnv();
            return false;
        }
        progress?.Report(new Tuple<int, string>(100, ResourceStringsA.wtm(626981326)));
        return true;
    }

    /// <summary>Writes the data with a timestamp to the given path chunk by chunk, shrinking the chunk on failure, then checks the CRC.</summary>
    private async Task<bool> WriteFileAsync(ReadOnlyMemory<byte> data, DateTime timestamp, string path, IProgress<int> progress, CancellationToken cancellationToken)
    {
        progress?.Report(0);
        // This overload passes path to afnv and the timestamp to every chunk write. Otherwise it
        // follows the same chunking, retry and checksum steps as the overload above.
        afnv(path);
        int chunkSize = 262144;
        int step = 65536;
        int minChunkSize = 2048;
        if (blfn.aagq == ConnectionOptions2.Ethernet)
        {
            chunkSize = 2097152;
            step = 262144;
            minChunkSize = 65536;
        }
        int offset = 0;
        while (offset < data.Length)
        {
            int tries = 0;
            while (true)
            {
                ReadOnlyMemory<byte> chunk = data.Slice(offset, Math.Min(data.Length - offset, chunkSize));
                if (await WriteChunkAsync(chunk, timestamp, path, null, cancellationToken))
                {
                    break;
                }
                if (tries >= 10)
                {
                    afnv(path);
                    return false;
                }
                chunkSize -= step;
                if (chunkSize < minChunkSize)
                {
                    chunkSize = minChunkSize;
                }
                blfp?.LogDebug(ResourceStringsC.cwct(1978234594), Array.Empty<object>());
                tries++;
            }
            // Progress here is a bare integer percentage with no size text, calculated the same
            // way as above.
            progress?.Report((int)((double)offset / (double)data.Length * 100.0));
            offset += chunkSize;
        }
        uint remoteCrc;
        // The remote checksum comes from afnt for this overload, instead of afnu.
        if (!afnt(path, out remoteCrc))
        {
            afnv(path);
            return false;
        }
        uint localCrc = Crc32Calculator.bben(data.Span, 0, data.Length, uint.MaxValue, uint.MaxValue);
        if (remoteCrc != localCrc)
        {
            blfp?.LogWarning(ResourceStringsC.cwct(1988826964) + path + ResourceStringsC.cwct(1071284679), Array.Empty<object>());
            afnv(path);
            return false;
        }
        progress?.Report(100);
        return true;
    }

    /// <summary>Writes the data chunk by chunk without a path, shrinking the chunk on failure, then checks the result.</summary>
    private async Task<bool> WriteFileAsync(ReadOnlyMemory<byte> data, IProgress<Tuple<int, string>> progress, CancellationToken cancellationToken)
    {
        progress?.Report(new Tuple<int, string>(0, ResourceStringsB.djcu(579458811)));
        // This overload has no path. It brackets the transfer with afnt() instead of afnv().
        afnt();
        int chunkSize = 262144;
        int step = 65536;
        int minChunkSize = 2048;
        if (blfn.aagq == ConnectionOptions2.Ethernet)
        {
            chunkSize = 2097152;
            step = 262144;
            minChunkSize = 65536;
        }
        int offset = 0;
        while (offset < data.Length)
        {
            int tries = 0;
            while (true)
            {
                ReadOnlyMemory<byte> chunk = data.Slice(offset, Math.Min(data.Length - offset, chunkSize));
                if (await WriteChunkAsync(chunk, null, cancellationToken))
                {
                    break;
                }
                if (tries >= 10)
                {
                    afnt();
                    return false;
                }
                chunkSize -= step;
                if (chunkSize < minChunkSize)
                {
                    chunkSize = minChunkSize;
                }
                blfp?.LogDebug(ResourceStringsB.djcu(1585980591), Array.Empty<object>());
                tries++;
            }
            progress?.Report(new Tuple<int, string>((int)((double)offset / (double)data.Length * 100.0), ResourceStringsB.djcu(1862683335) + SizeFormatter.cnrb((long)offset, ResourceStringsB.djcu(1873593576)) + ResourceStringsB.djcu(1261587237) + SizeFormatter.cnrb((long)data.Length, ResourceStringsB.djcu(1709963165))));
            offset += chunkSize;
        }
        progress?.Report(new Tuple<int, string>(100, ResourceStringsB.djcu(416017185)));
        // No local checksum is computed here; the outcome of afnu() alone decides success after
        // all chunks are written.
        if (!afnu())
        {
            afnt();
            return false;
        }
        progress?.Report(new Tuple<int, string>(100, ResourceStringsB.djcu(229564880)));
        return true;
    }

    /// <summary>Writes one chunk with a timestamp on a worker thread.</summary>
    public async Task<bool> WriteChunkAsync(ReadOnlyMemory<byte> data, DateTime timestamp, string path, IProgress<int> progress, CancellationToken cancellationToken)
    {
        progress?.Report(0);
        // The token is handed only to the delegate and not to the Task constructor, so any
        // cancellation is up to afoz. Start schedules the task on the current task scheduler.
        Task<bool> task = new Task<bool>(() => afoz(data, timestamp, path, progress, cancellationToken));
        task.Start();
        // ConfigureAwait(false) lets the continuation run on any thread. Reading Result after the
        // await does not block, and an exception from the delegate is rethrown by the await.
        await task.ConfigureAwait(continueOnCapturedContext: false);
        return task.Result;
    }

    /// <summary>Writes one chunk to the given path on a worker thread.</summary>
    public async Task<bool> WriteChunkAsync(ReadOnlyMemory<byte> data, string path, IProgress<int> progress, CancellationToken cancellationToken)
    {
        progress?.Report(0);
        // Same wrapper pattern as above, around afpb, for path-based chunk writes without a
        // timestamp.
        Task<bool> task = new Task<bool>(() => afpb(data, path, progress, cancellationToken));
        task.Start();
        await task.ConfigureAwait(continueOnCapturedContext: false);
        return task.Result;
    }

    /// <summary>Writes one chunk on a worker thread.</summary>
    public async Task<bool> WriteChunkAsync(ReadOnlyMemory<byte> data, IProgress<int> progress, CancellationToken cancellationToken)
    {
        progress?.Report(0);
        // Same wrapper pattern, around afpd, for chunk writes that take neither a path nor a
        // timestamp.
        Task<bool> task = new Task<bool>(() => afpd(data, progress, cancellationToken));
        task.Start();
        await task.ConfigureAwait(continueOnCapturedContext: false);
        return task.Result;
    }

    /// <summary>Reads the file at the given path on a worker thread.</summary>
    public async Task<Tuple<bool, byte[]>> ReadFileAsync(string path, IProgress<int> progress, CancellationToken cancellationToken)
    {
        progress?.Report(0);
        // The Tuple's bool reports success, and the byte array holds the data read by afpf.
        Task<Tuple<bool, byte[]>> task = new Task<Tuple<bool, byte[]>>(() => afpf(path, progress, cancellationToken));
        task.Start();
        await task.ConfigureAwait(continueOnCapturedContext: false);
        return task.Result;
    }

    /// <summary>Reads a range of the file at the given path on a worker thread.</summary>
    public async Task<Tuple<bool, byte[]>> ReadRangeAsync(string path, uint offset, uint length, IProgress<int> progress, CancellationToken cancellationToken)
    {
        progress?.Report(0);
        // offset and length are unsigned, matching the casts made by ReadFileVerifiedAsync when it
        // calls this method.
        Task<Tuple<bool, byte[]>> task = new Task<Tuple<bool, byte[]>>(() => afpi(path, offset, length, progress, cancellationToken));
        task.Start();
        await task.ConfigureAwait(continueOnCapturedContext: false);
        return task.Result;
    }

    /// <summary>Reads the file at the given path range by range, shrinking the range on failure, then checks the CRC.</summary>
    public async Task<Tuple<bool, byte[]>> ReadFileVerifiedAsync(string path, IProgress<int> progress, CancellationToken cancellationToken)
    {
        progress?.Report(0);
        FileEntry entry;
        // This afnt overload yields a FileEntry, and the one used later yields a uint checksum. A
        // missing entry returns (false, null) before any read.
        if (!afnt(path, out entry))
        {
            return new Tuple<bool, byte[]>(false, null);
        }
        int chunkSize = 262144;
        int step = 65536;
        int minChunkSize = 2048;
        if (blfn.aagq == ConnectionOptions2.Ethernet)
        {
            chunkSize = 2097152;
            step = 262144;
            minChunkSize = 65536;
        }
        // The buffer length comes from entry.duan(), cast to int, and the same value bounds the
        // read loop.
        byte[] buffer = new byte[(int)entry.duan()];
        int offset = 0;
        while (offset < entry.duan())
        {
            int tries = 0;
            Tuple<bool, byte[]> result;
            while (true)
            {
                // Every request asks for the full chunkSize, even near the end of the file, and
                // relies on the returned array's length for how many bytes arrived.
                result = await ReadRangeAsync(path, (uint)offset, (uint)chunkSize, null, cancellationToken);
                if (result.Item1)
                {
                    break;
                }
                if (tries >= 10)
                {
                    // Like the writers, this allows 11 attempts per range and then returns (false,
                    // null) with no partial data.
                    return new Tuple<bool, byte[]>(false, null);
                }
                chunkSize -= step;
                if (chunkSize < minChunkSize)
                {
                    chunkSize = minChunkSize;
                }
                blfp?.LogDebug(ResourceStringsC.cwct(1468320183), Array.Empty<object>());
                tries++;
            }
            // The copy uses the returned length, while the offset below advances by chunkSize. So
            // a read shorter than chunkSize before the end of the file leaves a gap of zero bytes
            // in the buffer.
            Buffer.BlockCopy(result.Item2, 0, buffer, offset, result.Item2.Length);
            progress?.Report((int)((double)offset / (double)entry.duan() * 100.0));
            offset += chunkSize;
        }
        uint remoteCrc;
        // The checksum is fetched after all ranges have been read. A fetch failure or a mismatch
        // discards the buffer.
        if (!afnt(path, out remoteCrc))
        {
            return new Tuple<bool, byte[]>(false, null);
        }
        uint localCrc = Crc32Calculator.bben(new ReadOnlySpan<byte>(buffer), 0, buffer.Length, uint.MaxValue, uint.MaxValue);
        if (remoteCrc != localCrc)
        {
            blfp?.LogWarning(ResourceStringsC.cwct(860429038) ?? string.Empty, Array.Empty<object>());
            return new Tuple<bool, byte[]>(false, null);
        }
        progress?.Report(100);
        return new Tuple<bool, byte[]>(true, buffer);
    }

    /// <summary>Writes a buffer with a timestamp to the given path on a worker thread.</summary>
    public async Task<bool> WriteBufferAsync(byte[] data, DateTime timestamp, string path, IProgress<int> progress, CancellationToken cancellationToken)
    {
        progress?.Report(0);
        // Unlike WriteFileAsync, this hands the whole array to afsk in a single task, with no
        // chunking or retries here.
        Task<bool> task = new Task<bool>(() => afsk(data, timestamp, path, progress, cancellationToken));
        task.Start();
        await task.ConfigureAwait(continueOnCapturedContext: false);
        return task.Result;
    }

    /// <summary>Reads the list of files at the given path on a worker thread.</summary>
    public async Task<Tuple<bool, List<FileEntry>>> ReadFileListAsync(string path, bool verify, IProgress<int> progress, CancellationToken cancellationToken)
    {
        progress?.Report(0);
        // The verify flag is passed through unchanged to afsm, which builds the FileEntry list.
        Task<Tuple<bool, List<FileEntry>>> task = new Task<Tuple<bool, List<FileEntry>>>(() => afsm(path, verify, progress, cancellationToken));
        task.Start();
        await task.ConfigureAwait(continueOnCapturedContext: false);
        return task.Result;
    }
}
