using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class ResourceTables9
{
    internal static string cijq(int id) => id.ToString(CultureInfo.InvariantCulture);
}
