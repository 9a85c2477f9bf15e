/*
 * Invoke packs its seven values into an object array and passes that array, a stream from
 * ThreadStaticStreamFactory and a fixed string to builder.dzgj. It then copies the five ref values
 * back out of the array.
 */
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Runtime.Versioning;

#nullable disable

internal sealed class RemoteCallHost : ProtectedStateBase<ApiResult>
{
    public WeakArray<byte> Data;

    private static void Invoke(ref string name, ref Context2 context, ref Options options, ref ILogger logger,
        ref IProgress<Tuple<int, string>> progress, ILogger fallbackLogger, IProgress<Tuple<int, string>> fallbackProgress)
    {
        // Slots 0 to 4 carry the ref parameters and are read back afterwards; slots 5 and 6 only
        // pass values in.
        var arguments = new object[7];
        arguments[0] = name;
        arguments[1] = context;
        arguments[2] = options;
        arguments[3] = logger;
        arguments[4] = progress;
        arguments[5] = fallbackLogger;
        arguments[6] = fallbackProgress;
        LookupTableBuilder builder = ThreadStaticStreamFactory.Acquire();
        Stream stream = ThreadStaticStreamFactory.bpfg();
        try
        {
            builder.dzgj(stream, "8@Gn5ZEpbW", arguments);
        }
        finally
        {
            // This runs in finally, so any changes dzgj made to the array reach the caller even
            // when dzgj throws.
            name = (string)arguments[0];
            context = (Context2)arguments[1];
            options = (Options)arguments[2];
            logger = (ILogger)arguments[3];
            progress = (IProgress<Tuple<int, string>>)arguments[4];
        }
    }
}
