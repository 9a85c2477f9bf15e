using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class ByteTableFive
{
    internal static string bgjq(int id) => id.ToString(CultureInfo.InvariantCulture);
}
