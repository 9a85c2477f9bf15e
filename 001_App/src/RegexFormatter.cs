/*
 * Unit value that carries a label and a compiled regular expression. Construction rejects an empty
 * name, an empty pattern or a zero maximum length. ToString maps two special format strings to a
 * fixed text or to the label; any other format is built from two further ToString calls joined by
 * a composite format.
 */
using System;
using System.Text.RegularExpressions;

internal sealed class RegexFormatter : UnitValue
{
    public readonly string label;
    public readonly Regex matcher;

    public RegexFormatter(string name, ByteSource4 type, byte scale, byte precision, string unicodeCharacterDataPattern,
        int maxStringLength, FormatSpec violationAction)
        : base(type, scale, precision, violationAction)
    {
        if (string.IsNullOrEmpty(name) ||
            string.IsNullOrEmpty(unicodeCharacterDataPattern) ||
            maxStringLength == 0)
        {
            throw new ArgumentException();
        }

        label = name;
        // Building the Regex here means a malformed pattern throws from the constructor rather
        // than later.
        matcher = new Regex(unicodeCharacterDataPattern);
        SetMaxLength(maxStringLength);
    }

    public override string ToString(string format, IFormatProvider formatProvider)
    {
        string text;

        // A null or empty format is replaced by a default format from TableLookup before matching,
        // and a null provider becomes the current culture.
        if (string.IsNullOrEmpty(format))
        {
            format = TableLookup.Get(591378060);
        }

        if (formatProvider == null)
        {
            formatProvider = System.Globalization.CultureInfo.CurrentCulture;
        }

        string input = format;
        string value = input;
        text = value switch
        {
            _ when value == StringResolver2.Resolve(-1667195289) => TableLookup.Get(2034399014),
            _ when value == StringResolver2.Resolve(-1667195281) => label,
            _ => string.Format(TableLookup.Get(1765063359), ToString(TableLookup.Get(337626396), formatProvider),
                ToString(TableLookup.Get(610551725), formatProvider)),
        };

        return text;
    }
}
