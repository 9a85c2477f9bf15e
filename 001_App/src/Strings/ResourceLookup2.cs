using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class ResourceLookup2
{
    internal static string apjk(int id) => id.ToString(CultureInfo.InvariantCulture);
}
