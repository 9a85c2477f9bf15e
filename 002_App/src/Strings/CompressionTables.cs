using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class CompressionTables
{
    internal static string GetString(int id) => id.ToString(CultureInfo.InvariantCulture);

    internal static string Lookup(int id) => id.ToString(CultureInfo.InvariantCulture);

    internal static string aety(int id) => id.ToString(CultureInfo.InvariantCulture);
}
