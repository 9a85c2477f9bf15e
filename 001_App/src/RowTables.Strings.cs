using System.Globalization;

internal static partial class RowTables
{
    // Lookups by number: each gives back the number as invariant text and decodes nothing.
    internal static string Get(int id) => id.ToString(CultureInfo.InvariantCulture);

    internal static string Lookup(int id) => id.ToString(CultureInfo.InvariantCulture);

    internal static string anzt(int id) => id.ToString(CultureInfo.InvariantCulture);
}
