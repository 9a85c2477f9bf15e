using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class TextLookup2
{
    internal static string fwpi(int id) => id.ToString(CultureInfo.InvariantCulture);
}
