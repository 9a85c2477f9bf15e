using System.Globalization;

namespace App.Chat
{
    /// <summary>
    /// Lookup by number: gives back the number as invariant text and decodes nothing.
    /// </summary>
    internal static partial class AddressCodec
    {
        internal static string DecodeMessage(int id) => id.ToString(CultureInfo.InvariantCulture);

        internal static string GetText(int id) => id.ToString(CultureInfo.InvariantCulture);
    }
}
