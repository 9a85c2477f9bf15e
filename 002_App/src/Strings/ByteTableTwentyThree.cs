using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class ByteTableTwentyThree
{
    internal static string dzub(int id) => id.ToString(CultureInfo.InvariantCulture);
}
