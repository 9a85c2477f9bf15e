/*
 * Keeps one process-wide list of FragmentQueue entries in a static class.
 */
using System.Collections.Generic;

internal static partial class EntryRegistry
{
    /// <summary>
    /// The readonly field pins the list instance, but its contents can still change.
    /// </summary>
    private static readonly List<FragmentQueue> registeredEntries = new();
}
