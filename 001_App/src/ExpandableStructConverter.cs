/*
 * Expandable converter that reports TextColorItem as a convertible destination type. When asked to
 * turn a TextColorItem into a string, it returns one fixed resource string rather than the
 * object's own text. All other cases go to the base converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

internal sealed class ExpandableStructConverter : ExpandableObjectConverter
{
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
        if (destinationType == typeof(TextColorItem))
        {
            return true;
        }
        return base.CanConvertTo(context, destinationType);
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
        if (destinationType == typeof(string) && value is TextColorItem)
        {
            return ResourceByteTables2.GetString(1534750150);
        }
        return base.ConvertTo(context, culture, value, destinationType);
    }
}
