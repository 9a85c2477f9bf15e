using System.Globalization;

internal static partial class ResourceByteTables2
{
    // Lookups by number: each gives back the number as invariant text and decodes nothing.
    internal static string GetString(int id) => id.ToString(CultureInfo.InvariantCulture);

    internal static string cyfs(int id) => id.ToString(CultureInfo.InvariantCulture);
}
