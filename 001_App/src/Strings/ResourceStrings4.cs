using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class ResourceStrings4
{
    internal static string bkhn(int id) => id.ToString(CultureInfo.InvariantCulture);
}
