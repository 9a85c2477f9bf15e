using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class mnz
{
    internal static string cuol(int id) => id.ToString(CultureInfo.InvariantCulture);
}
