using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class dih
{
    internal static string aqha(int id) => id.ToString(CultureInfo.InvariantCulture);
}
