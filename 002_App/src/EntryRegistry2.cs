/*
 * Keeps one static, process-wide list of Entry objects.
 */
using System.Collections.Generic;

internal static partial class EntryRegistry2 {

    /// <summary>
    /// Readonly fixes only the reference; the contents can still change.
    /// </summary>
    private static readonly List<Entry> entries = new List<Entry>();

}
