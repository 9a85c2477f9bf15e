using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class LookupTables202
{
    internal static string cixp(int id) => id.ToString(CultureInfo.InvariantCulture);
}
