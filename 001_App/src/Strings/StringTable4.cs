using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class StringTable4
{
    internal static string cled(int id) => id.ToString(CultureInfo.InvariantCulture);
}
