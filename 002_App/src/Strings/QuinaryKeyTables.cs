using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class QuinaryKeyTables
{
    internal static string aebt(int id) => id.ToString(CultureInfo.InvariantCulture);
}
