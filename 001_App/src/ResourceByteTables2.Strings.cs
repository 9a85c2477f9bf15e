using System.Globalization;

internal static partial class ResourceByteTables2
{
    // Lookup by number: gives back the number as invariant text and decodes nothing.
    internal static string cyfs(int id) => id.ToString(CultureInfo.InvariantCulture);
}
