using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class LookupTables142
{
    internal static string chps(int id) => id.ToString(CultureInfo.InvariantCulture);
}
