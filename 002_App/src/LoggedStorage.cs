using System;

/// <summary>
/// A lookup source with a timestamp (missing from the tree, written from its caller, the system
/// report): the time it was made.
/// </summary>
internal sealed class LoggedStorage
{
    private readonly DateTime timestamp = DateTime.Now;

    public DateTime GetTimestamp()
    {
        return timestamp;
    }
}
