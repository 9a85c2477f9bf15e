using System.Globalization;

namespace bo
{
    /// <summary>
    /// Lookup by number: gives back the number as invariant text and decodes nothing.
    /// </summary>
    internal static partial class AppHelpers
    {
        internal static string GetString(int id) => id.ToString(CultureInfo.InvariantCulture);
    }
}
