using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class ByteTables7
{
    internal static string GetEntry(int id) => id.ToString(CultureInfo.InvariantCulture);
}
