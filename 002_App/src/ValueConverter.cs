using System;
using System.Globalization;

/// <summary>Number conversion used by Quantity (missing from the tree, written from its callers).</summary>
internal static class ValueConverter
{
    public static double ToDouble(object value)
    {
        return Convert.ToDouble(value, CultureInfo.InvariantCulture);
    }
}
