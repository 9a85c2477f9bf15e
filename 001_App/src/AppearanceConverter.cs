/*
 * Type converter that lets a property grid expand a GradientSettings value into its members, while
 * its collapsed text is a fixed string taken from a resource table.
 */
using System;
using System.ComponentModel;
using System.Globalization;

internal sealed class AppearanceConverter : ExpandableObjectConverter
{
    /// <summary>
    /// Conversion to GradientSettings is always reported as supported; every other destination type
    /// is decided by ExpandableObjectConverter.
    /// </summary>
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
        bool isGradient = destinationType == typeof(GradientSettings);
        bool result;
        if (isGradient)
        {
            result = true;
        }
        else
        {
            result = base.CanConvertTo(context, destinationType);
        }
        return result;
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
        // Only a GradientSettings value converted to string gets the resource text; a null value
        // or any other type pair goes to the base converter.
        bool isDisplayText = destinationType == typeof(string) && value is GradientSettings;
        object result;
        if (isDisplayText)
        {
            result = ResourceByteTables2.cyfs(1385538328);
        }
        else
        {
            result = base.ConvertTo(context, culture, value, destinationType);
        }
        return result;
    }
}
