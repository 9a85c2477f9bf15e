using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class BlockTables2
{
    internal static string dqxr(int id) => id.ToString(CultureInfo.InvariantCulture);
}
