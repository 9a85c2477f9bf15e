using System.Globalization;

internal static partial class LookupTables2
{
    // Lookups by number: each gives back the number as invariant text and decodes nothing.
    internal static string aaxy(int id) => id.ToString(CultureInfo.InvariantCulture);
}
