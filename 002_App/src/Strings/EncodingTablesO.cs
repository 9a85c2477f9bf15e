using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class EncodingTablesO
{
    internal static string eqkp(int id) => id.ToString(CultureInfo.InvariantCulture);
}
