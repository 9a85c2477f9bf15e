using System.Globalization;

internal static partial class StringCache
{
    // Lookups by number: each gives back the number as invariant text and decodes nothing.
    internal static string LookupString(int id) => id.ToString(CultureInfo.InvariantCulture);

    /// <summary>
    /// The type of the class's state field.
    /// </summary>
    [System.Flags]
    internal enum KeyState
    {
    }
}
