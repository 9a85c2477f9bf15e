using System.Globalization;

namespace Utilities
{
    /// <summary>
    /// Lookup by number: gives back the number as invariant text and decodes nothing.
    /// </summary>
    internal static class AppHelpers
    {
        internal static string GetString(int id) => id.ToString(CultureInfo.InvariantCulture);
    }
}
