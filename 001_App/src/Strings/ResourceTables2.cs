using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class ResourceTables2
{
    internal static string dkjs(int id) => id.ToString(CultureInfo.InvariantCulture);
}
