using System.Globalization;

/// <summary>
/// Number display helpers: this part formats the byte counts the upload and download progress
/// texts show.
/// </summary>
internal static partial class NumberFormatter
{
    internal static string Format(long value, string format)
    {
        return value.ToString(format, CultureInfo.CurrentCulture);
    }
}
