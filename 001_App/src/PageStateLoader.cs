/*
 * Packs seven arguments into an object array, runs builder.Execute with a fixed string selector on
 * a builder and stream from ThreadStaticStreamFactory, then copies the first five slots back into
 * the caller's ref parameters. The two fallback arguments go in but are never copied back.
 */
using System;
using System.Diagnostics.CodeAnalysis;

sealed class PageStateLoader : ProtectedStateBase<ApiResult>
{
    public WeakArray<byte> PrimaryBytes;
    public WeakArray<byte> SecondaryBytes;
    public WeakArray<byte> TertiaryBytes;
    public WeakArray<byte> QuaternaryBytes;
    static void Load(ref string state, ref Context2 context, ref Options options, ref Microsoft.Extensions.Logging.ILogger logger, ref IProgress<Tuple<int, string>> progress, Microsoft.Extensions.Logging.ILogger fallbackLogger, IProgress<Tuple<int, string>> fallbackProgress)
    {
        // Slot order matters: Execute works on entries by index, and the finally block reads slots
        // 0 to 4 in this same order.
        object[] arguments = new object[7];
        arguments[0] = state;
        arguments[1] = context;
        arguments[2] = options;
        arguments[3] = logger;
        arguments[4] = progress;
        arguments[5] = fallbackLogger;
        arguments[6] = fallbackProgress;
        LookupTableBuilder builder = ThreadStaticStreamFactory.Acquire();
        System.IO.Stream stream = ThreadStaticStreamFactory.CreateStream();
        try
        {
            builder.Execute(stream, "NOH4%ZEpbJ", arguments);
        }
        finally
        {
            state = (string)arguments[0];
            context = (Context2)arguments[1];
            options = (Options)arguments[2];
            logger = (Microsoft.Extensions.Logging.ILogger)arguments[3];
            progress = (IProgress<Tuple<int, string>>)arguments[4];
        }
    }
}
