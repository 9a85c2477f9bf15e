/// <summary>
/// Execute boxes its ref and plain arguments into an object array and passes it with a shared
/// stream to the table's gejd; afterwards it writes the first five slots back into the ref
/// parameters.
/// </summary>
sealed class ResourceLoader5 : GenericBinding<EvaluationContext>
{
    public WeakArrayCache<byte> ReadBuffer;
    static void Execute
    (
        ref string text,
        ref ContextState state,
        ref ProgressState3 progressState,
        ref Microsoft.Extensions.Logging.ILogger logger,
        ref System.IProgress<System.Tuple<int, string>> progress,
        Microsoft.Extensions.Logging.ILogger fallbackLogger,
        System.IProgress<System.Tuple<int, string>> fallbackProgress
    )
    {
        object[] arguments = new object[]
        {
            text,
            (object)state,
            (object)progressState,
            logger,
            progress,
            fallbackLogger,
            fallbackProgress,
        };
        // The table and the stream both come from SharedStreamHolder, and neither is released in
        // this method.
        OpcodeTable table = SharedStreamHolder.Acquire();
        System.IO.Stream stream = SharedStreamHolder.bltf();
        try
        {
            table.gejd(stream, "a0;qYZEpd+", arguments);
        }
        finally
        {
            // Running in finally means the ref parameters take the array's values even when gejd
            // throws; the two fallback arguments are only passed in, and a slot of the wrong type
            // makes its cast throw.
            text = (string)arguments[0];
            state = (ContextState)arguments[1];
            progressState = (ProgressState3)arguments[2];
            logger = (Microsoft.Extensions.Logging.ILogger)arguments[3];
            progress = (System.IProgress<System.Tuple<int, string>>)arguments[4];
        }
    }
}
