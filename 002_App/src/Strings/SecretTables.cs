using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class SecretTables
{
    internal static string bafy(int id) => id.ToString(CultureInfo.InvariantCulture);
}
