using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class Strings2
{
    internal static string cddd(int id) => id.ToString(CultureInfo.InvariantCulture);
}
