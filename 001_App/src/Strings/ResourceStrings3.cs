using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class ResourceStrings3
{
    internal static string clav(int id) => id.ToString(CultureInfo.InvariantCulture);
}
