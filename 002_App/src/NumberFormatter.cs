using System.Collections.Generic;
using System.Globalization;

/// <summary>Number display helpers (missing from the tree, written from its callers).</summary>
internal static partial class NumberFormatter
{
    /// <summary>
    /// The fewest decimal places that show every value exactly, at most the given number: 1.5 and
    /// 2.25 need 2.
    /// </summary>
    internal static int dwni(IEnumerable<double> values, int maximum)
    {
        int places = 0;
        foreach (double value in values)
        {
            string text = value.ToString("R", CultureInfo.InvariantCulture);
            if (text.Contains("E"))
            {
                return maximum;
            }
            int point = text.IndexOf('.');
            if (point >= 0 && text.Length - point - 1 > places)
            {
                places = text.Length - point - 1;
            }
        }
        return places < maximum ? places : maximum;
    }
}
