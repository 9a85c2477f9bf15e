using System.Globalization;

internal static partial class SecondaryKeyTables
{
    // Lookups by number: each gives back the number as invariant text and decodes nothing.
    internal static string Lookup(int id) => id.ToString(CultureInfo.InvariantCulture);
}
