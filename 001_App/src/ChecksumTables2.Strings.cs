using System.Globalization;

internal static partial class ChecksumTables2
{
    // Lookups by number: each gives back the number as invariant text and decodes nothing.
    internal static string abdg(int id) => id.ToString(CultureInfo.InvariantCulture);
}
