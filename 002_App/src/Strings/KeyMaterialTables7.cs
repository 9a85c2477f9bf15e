using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class KeyMaterialTables7
{
    internal static string bqgo(int id) => id.ToString(CultureInfo.InvariantCulture);
}
