/*
 * Renders an identity label as text, with the chosen layout depending on the format string. A
 * custom formatter from the provider is used first, then three recognised formats, then a default
 * layout.
 */
using System;

internal sealed partial class FormattedIdentity : FormattedLabel
{
    private readonly string value;

    /// <summary>
    /// Both constructors derive the title from the code through TitleFor and keep the value
    /// separately. The first uses the default FormatStyle.
    /// </summary>
    public FormattedIdentity(int code, string value) : base(TitleFor(code), CursorTable.Identity, default(FormatStyle))
    {
        this.value = value;
    }

    public FormattedIdentity(int code, string value, FormatStyle style) : base(TitleFor(code), CursorTable.Identity, style)
    {
        this.value = value;
    }

    public override string ToString(string format, IFormatProvider provider)
    {
        // A custom formatter for this type overrides every built-in format, including null and
        // unrecognised ones.
        if (provider != null)
        {
            ICustomFormatter formatter = provider.GetFormat(GetType()) as ICustomFormatter;
            if (formatter != null)
            {
                return formatter.Format(format, this, provider);
            }
        }

        if (format == StringResolver2.Get(-1667195265))
        {
            return TextTable.Get(1371140347) + GetName();
        }

        if (format == StringResolver2.Get(-1666974109))
        {
            return GetTitle() + GetDetail();
        }

        if (format == StringResolver2.Get(-1667195385))
        {
            return FlagFormatter.Format(Flags);
        }

        // The default layout always starts with the name. It adds title and detail only when at
        // least one is non-empty, and adds the flags only when their low byte is non-zero.
        string text = TextTable.Get(728726548) + GetName();
        if (!string.IsNullOrEmpty(GetTitle()) || !string.IsNullOrEmpty(GetDetail()))
        {
            text = text + TextTable.Get(12100515) + GetTitle() + GetDetail();
        }

        if ((byte)Flags != 0)
        {
            text = text + TextTable.Get(465089441) + FlagFormatter.Format(Flags) + TextTable.Get(1214884818);
        }

        return text;
    }
}
