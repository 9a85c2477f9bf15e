using System.Globalization;

internal static partial class EncryptedTables
{
    // Lookups by number: each gives back the number as invariant text and decodes nothing.
    internal static string bozq(int id) => id.ToString(CultureInfo.InvariantCulture);
}
