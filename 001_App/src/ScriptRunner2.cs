using Microsoft.Extensions.Logging;
using System;

internal sealed class ScriptRunner2 : ProtectedStateBase<ApiResult> {
    /// <summary>
    /// Passes all seven arguments to dzgj in one array. Even if dzgj throws, the first five are
    /// copied back into the ref parameters; the two fallbacks are input only.
    /// </summary>
    private static void Execute(ref string text, ref Context2 context, ref Options options, ref ILogger logger, ref IProgress<Tuple<int, string>> progress, ILogger fallbackLogger, IProgress<Tuple<int, string>> fallbackProgress) {
        object[] args = new object[7];
        args[0] = text;
        args[1] = context;
        args[2] = options;
        args[3] = logger;
        args[4] = progress;
        args[5] = fallbackLogger;
        args[6] = fallbackProgress;
		LookupTableBuilder builder = ThreadStaticStreamFactory.Acquire();
        System.IO.Stream stream = ThreadStaticStreamFactory.bpfg();
        try {
            builder.dzgj(stream, "m'a:/ZEpb;", args);
        }
        finally {
            text = (string)args[0];
            context = (Context2)args[1];
            options = (Options)args[2];
            logger = (ILogger)args[3];
            progress = (IProgress<Tuple<int, string>>)args[4];
        }
    }
    public WeakArray<byte> Data;
}
