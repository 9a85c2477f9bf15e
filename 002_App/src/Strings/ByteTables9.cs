using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class ByteTables9
{
    internal static string bews(int id) => id.ToString(CultureInfo.InvariantCulture);
}
