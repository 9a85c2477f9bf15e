using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class ChunkTable
{
    internal static string zat(int id) => id.ToString(CultureInfo.InvariantCulture);
}
