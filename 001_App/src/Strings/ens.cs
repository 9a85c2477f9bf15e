using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class ens
{
    internal static string aweg(int id) => id.ToString(CultureInfo.InvariantCulture);
}
