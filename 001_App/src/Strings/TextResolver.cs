using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class TextResolver
{
    internal static string Resolve(int id) => id.ToString(CultureInfo.InvariantCulture);
}
