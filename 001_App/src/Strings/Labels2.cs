using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class Labels2
{
    internal static string cxcg(int id) => id.ToString(CultureInfo.InvariantCulture);
}
