using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class luj
{
    internal static string cojz(int id) => id.ToString(CultureInfo.InvariantCulture);
}
