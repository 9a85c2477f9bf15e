using System.Globalization;

/// <summary>
/// Lookup by number: gives back the number as invariant text and decodes nothing.
/// </summary>
internal static class SecretTable
{
    internal static string yon(int id) => id.ToString(CultureInfo.InvariantCulture);
}
