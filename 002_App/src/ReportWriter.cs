/// <summary>
/// Runs a call through an opcode table: arguments are packed into an array, run against a shared
/// stream, and the ref values are copied back.
/// </summary>
internal sealed class ReportWriter : RequestBase<CollectionResult<DiagnosticRecord2>>
{
    public global::System.Collections.Generic.IList<string> Messages;

    private static void Run(ref string text, ref ContextState state, ref ProgressState3 progressState, ref Microsoft.Extensions.Logging.ILogger logger, ref global::System.IProgress<global::System.Tuple<int, string>> progress, Microsoft.Extensions.Logging.ILogger outerLogger, global::System.IProgress<global::System.Tuple<int, string>> outerProgress)
    {
        // All seven arguments go in, in parameter order, so indices 0 to 4 line up with the five
        // ref parameters read back below.
        object[] array = new object[7] { text, state, progressState, logger, progress, outerLogger, outerProgress };
        OpcodeTable p = SharedStreamHolder.Acquire();
        System.IO.Stream res = SharedStreamHolder.bltf();
        try
        {
            p.gejd(res, "?*UcEZEpcI", array);
        }
        finally
        {
            // Copying back in finally sets the ref arguments from the array even when gejd throws;
            // the two outer values are never copied back.
            text = (string)array[0];
            state = (ContextState)array[1];
            progressState = (ProgressState3)array[2];
            logger = (Microsoft.Extensions.Logging.ILogger)array[3];
            progress = (global::System.IProgress<global::System.Tuple<int, string>>)array[4];
        }
    }
}
