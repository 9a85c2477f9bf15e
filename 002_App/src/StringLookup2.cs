using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;

internal sealed class StringLookup2 : HeaderBase2
{
    /// <summary>
    /// Single name entry resolved through the shared string table at type load.
    /// </summary>
    private static readonly string[] names = new string[]{TertiaryLookupTables3.GetString(194575492)};
}
