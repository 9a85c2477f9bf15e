using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class CipherTables12
{
    internal static string GetString(int id) => id.ToString(CultureInfo.InvariantCulture);
}
