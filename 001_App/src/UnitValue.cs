/*
 * Abstract base for formattable values that have a unit tag, a length, a minor value and a format
 * spec. Subclasses supply the formatting. The constructor rejects a None tag or a zero length.
 */
#pragma warning disable CA1001
internal abstract class UnitValue : System.IFormattable
#pragma warning restore CA1001
{
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int cachedHash;
    public readonly ByteSource4 Unit;
    public readonly byte Length;
    public readonly byte Minor;
    public readonly FormatSpec Spec;
    public abstract string ToString(string format, System.IFormatProvider provider);
    protected UnitValue(ByteSource4 tagField, byte length, byte multipleOf, FormatSpec asn1Object)
    {
        if ((tagField == ByteSource4.None) || (length == 0))
        {
            throw new System.ArgumentException();
        }

        Unit = tagField;
        Length = length;
        Minor = multipleOf;
        Spec = asn1Object;
    }

    public override string ToString()
    {
        // The parameterless form passes a fixed format from Resources2 and the current culture to
        // the subclass's formatter.
        return ToString(Resources2.GetString(1543599098), System.Globalization.CultureInfo.CurrentCulture);
    }
}
