using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class PatternResources
{
    internal static string adts(int id) => id.ToString(CultureInfo.InvariantCulture);
}
