using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class StringResolver2
{
    internal static string Get(int id) => id.ToString(CultureInfo.InvariantCulture);

    internal static string Resolve(int id) => id.ToString(CultureInfo.InvariantCulture);

    internal static string tec(int id) => id.ToString(CultureInfo.InvariantCulture);
}
