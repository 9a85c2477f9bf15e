using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class UnitFactory2
{
    internal static string aisp(int id) => id.ToString(CultureInfo.InvariantCulture);
}
