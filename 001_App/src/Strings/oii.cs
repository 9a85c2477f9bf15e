using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class oii
{
    internal static string djto(int id) => id.ToString(CultureInfo.InvariantCulture);
}
