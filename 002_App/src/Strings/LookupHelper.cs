using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class LookupHelper
{
    internal static string GetText(int id) => id.ToString(CultureInfo.InvariantCulture);
}
