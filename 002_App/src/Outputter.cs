using System;
using Microsoft.Extensions.Logging;

/// <summary>
/// Writes a report's summary and details (missing from the tree, written from its caller, the
/// system report): the summary as a status line, the details, one line each, to the log.
/// </summary>
internal sealed class Outputter
{
    private readonly IObservableState state;

    private readonly ILogger logger;

    public Outputter(IObservableState state, ILogger logger)
    {
        this.state = state;
        this.logger = logger;
    }

    public void WriteSummary(ReportSummary summary, IProgress<string> progress)
    {
        progress.Report(summary.GetEntries().Count + " analysed");
    }

    public void WriteDetails(ReportSummary summary, IProgress<string> progress)
    {
        foreach (ConnectionOptions16 entry in summary.GetEntries())
        {
            logger?.LogInformation("{Entry}", entry.ToString());
        }
    }
}
