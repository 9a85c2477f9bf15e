using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class StringLookup4
{
    internal static string cktc(int id) => id.ToString(CultureInfo.InvariantCulture);
}
