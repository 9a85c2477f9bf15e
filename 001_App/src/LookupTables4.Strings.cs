using System.Globalization;

internal static partial class LookupTables4
{
    // Lookups by number: each gives back the number as invariant text and decodes nothing.
    internal static string Get(int id) => id.ToString(CultureInfo.InvariantCulture);
}
