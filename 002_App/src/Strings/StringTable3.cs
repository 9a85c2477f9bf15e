using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class StringTable3
{
    internal static string Get(int id) => id.ToString(CultureInfo.InvariantCulture);

    internal static string Lookup(int id) => id.ToString(CultureInfo.InvariantCulture);

    internal static string LookupString(int id) => id.ToString(CultureInfo.InvariantCulture);
}
