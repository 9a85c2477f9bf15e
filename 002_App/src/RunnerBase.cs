/*
 * Runs a step through an opcode table on a shared stream, passing values by reference and copying
 * the results back to the caller.
 */
using System;
using System.IO;
using Microsoft.Extensions.Logging;

sealed class RunnerBase : ExecutorBase<EvaluationContext>
{
    public OptionalId usage;
    public WeakArrayCache<byte> buffer;

    private static void Run(ref string text, ref ContextState state, ref ProgressState3 progressState, ref ILogger logger, ref IProgress<Tuple<int, string>> progress, ILogger fallbackLogger, IProgress<Tuple<int, string>> fallbackProgress)
    {
        // The five ref arguments and the two fallbacks are boxed into one array, because the table
        // reads and writes them by position.
        object[] args = new object[7]
        {
            (object) text,
            (object) state,
            (object) progressState,
            (object) logger,
            (object) progress,
            (object) fallbackLogger,
            (object) fallbackProgress
        };

        // The table and the stream both come from SharedStreamHolder.
        OpcodeTable table = SharedStreamHolder.Acquire();
        Stream stream = SharedStreamHolder.GetStream();
        try
        {
            table.Execute(stream, "qQ[E8ZEpb^", args);
        }
        finally
        {
            // This runs in a finally block, so the caller's ref variables get whatever the table
            // wrote even if Execute throws. The two fallbacks are passed by value and are not
            // copied back.
            text = (string)args[0];
            state = (ContextState) args[1];
            progressState = (ProgressState3) args[2];
            logger = (ILogger) args[3];
            progress = (IProgress<Tuple<int, string>>) args[4];
        }
    }
}
