using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class ca
{
    internal static string qtu(int id) => id.ToString(CultureInfo.InvariantCulture);
}
