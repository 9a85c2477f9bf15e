using System;

/// <summary>
/// A client with a timestamp (missing from the tree, written from its caller, the system report):
/// the time it was made.
/// </summary>
internal sealed class ConnectionManager2
{
    private readonly DateTime timestamp = DateTime.Now;

    public DateTime GetTimestamp()
    {
        return timestamp;
    }
}
