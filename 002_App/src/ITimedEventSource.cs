using System;
using System.Collections.Generic;

/// <summary>
/// The main state as a source of timed events (missing from the tree, written from the system
/// report, its caller): its events can be suspended and resumed, and it names the current
/// connection, lists its properties and gives the duration it recorded.
/// </summary>
internal interface ITimedEventSource
{
    /// <summary>Suspends the events; true when they already were suspended.</summary>
    bool SuspendEvents();

    void ResumeEvents();

    /// <summary>The id of the current connection, as the formatter profiles name it.</summary>
    string GetCurrentId();

    /// <summary>The metadata of the current connection, as name and value.</summary>
    IEnumerable<KeyValuePair<string, string>> GetProperties();

    /// <summary>The duration recorded; false when none can be read.</summary>
    bool TryGetDuration(out TimeSpan duration);
}
