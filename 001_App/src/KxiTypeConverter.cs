/*
 * Lets a property grid expand KxiOptions objects and reports KxiOptions as a supported target
 * type. Converting a KxiOptions to a string returns a fixed resource text, and every other case
 * falls back to the base converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

internal sealed class KxiTypeConverter : ExpandableObjectConverter
{
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
        bool result = destinationType == typeof(KxiOptions);
        if (!result)
        {
            result = base.CanConvertTo(context, destinationType);
        }
        return result;
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
        if (destinationType == typeof(string) && value is KxiOptions)
        {
            return ResourceByteTables2.GetString(1366742683);
        }
        return base.ConvertTo(context, culture, value, destinationType);
    }
}
