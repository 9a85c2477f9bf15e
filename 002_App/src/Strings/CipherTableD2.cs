using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class CipherTableD2
{
    internal static string eokf(int id) => id.ToString(CultureInfo.InvariantCulture);
}
