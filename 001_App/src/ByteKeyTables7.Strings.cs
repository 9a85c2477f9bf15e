using System.Globalization;

internal static partial class ByteKeyTables7
{
    // Lookups by number: each gives back the number as invariant text and decodes nothing.
    internal static string dqrb(int id) => id.ToString(CultureInfo.InvariantCulture);
}
