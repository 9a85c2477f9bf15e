/*
 * Runs a request built from the record's logger, secondary channel and extra values, and returns
 * the result when it succeeds. On failure the shared Fallback delegate, if set, is tried, and any
 * exception it throws is logged and swallowed. With no fallback, the failed primary result is
 * returned after a warning. If the fallback fails, throws or returns null, a warning is logged and
 * a new Failed context is returned. ReportAsync reports zero progress on the secondary channel and
 * then delegates to RunAsync.
 */
using Microsoft.Extensions.Logging;

/// <summary>
/// Executes a request and falls back to <see cref="Fallback"/> when it does not succeed.
/// </summary>
internal static class PluginRunner
{
    /// <summary>
    /// Static and shared by every call, so assigning it changes all later runs; it is invoked
    /// synchronously, not awaited, and receives the same cancellation token.
    /// </summary>
    public static Func<StringRecord, CancellationToken, EvaluationContext?>? Fallback;

    /// <summary>
    /// Executes the request for the record and, if needed, the fallback.
    /// </summary>
    public static async Task<EvaluationContext> RunAsync(StringRecord record, CancellationToken token)
    {
        ResultRecord request = new ResultRecord(record.GetLogger(), record.GetChannel(ChannelKind.Secondary))
        {
            ExtraValues = record.GetExtraValues()
        };
        EvaluationContext result = await request.ExecuteAsync(token).ConfigureAwait(false);
        if (result.IsSuccessful())
        {
            return result;
        }

        if (Fallback == null)
        {
            record.GetLogger()?.LogWarning(
                $"{StringTable4.Lookup(1195493545)}{record.GetSource()}{StringTable4.Lookup(835747320)}{(int)record.GetServiceId()}{StringTable4.Lookup(718637653)}{record.GetTarget()}{StringTable4.Lookup(1901670153)}{record.GetDetail()}");
            return result;
        }

        try
        {
            EvaluationContext? fallbackResult = Fallback(record, token);
            if (fallbackResult?.IsSuccessful() ?? false)
            {
                return fallbackResult;
            }
        }
        catch (Exception ex)
        {
            record.GetLogger()?.LogError(ex, StringTable4.Lookup(239006885));
        }

        record.GetLogger()?.LogWarning(
            $"{StringTable4.Lookup(1435835735)}{record.GetSource()}{StringTable4.Lookup(149371985)}{(int)record.GetServiceId()}{StringTable4.Lookup(709461852)}{record.GetTarget()}{StringTable4.Lookup(1589001295)}{record.GetDetail()}");
        return new EvaluationContext(ResponseStatus.Failed);
    }

    /// <summary>
    /// Reports the start of the operation and runs it.
    /// </summary>
    public static async Task<EvaluationContext> ReportAsync(StringRecord record, CancellationToken token)
    {
        record.GetProgress()?.Report(new StatusReport(ChannelKind.Secondary, 0d));
        return await RunAsync(record, token).ConfigureAwait(false);
    }
}
