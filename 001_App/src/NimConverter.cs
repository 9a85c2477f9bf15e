/*
 * Type converter that reports conversion to SettingsHolder as supported and renders a
 * SettingsHolder value as one fixed resource string.
 */
using System;
using System.ComponentModel;
using System.Globalization;

internal sealed class NimConverter : ExpandableObjectConverter
{

    public override Boolean CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
        // Any other target falls back to the rules of ExpandableObjectConverter.
        if (destinationType == typeof(SettingsHolder))
            return true;

        return base.CanConvertTo(context, destinationType);
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
    {
        // Needs both a string target and a SettingsHolder value; every other case goes to the base
        // conversion.
        if (destinationType == typeof(String) && value is SettingsHolder)
            return ResourceByteTables2.cyfs(1538799761);

        return base.ConvertTo(context, culture, value, destinationType);
    }
}
