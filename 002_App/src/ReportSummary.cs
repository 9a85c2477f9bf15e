using System.Collections.Generic;

/// <summary>
/// The analysed clients of a report and its lines (missing from the tree, written from its
/// callers): each client added gets one line, which the checks fill in and the report then
/// describes.
/// </summary>
internal sealed class ReportSummary
{
    private readonly List<ConnectionOptions16> entries = new List<ConnectionOptions16>();

    public void Add(ClientDescriptor descriptor)
    {
        entries.Add(new ConnectionOptions16(descriptor, null));
    }

    public List<ConnectionOptions16> GetEntries()
    {
        return entries;
    }
}
