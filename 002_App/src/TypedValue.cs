/*
 * Tag and value pair that IsValid must accept before either one is stored; otherwise the
 * constructor throws ArgumentException.
 */
using System;

internal sealed partial class TypedValue
{
    private readonly short tag;
    private readonly object value;
    public TypedValue(short tag, object value)
    {
        if (!IsValid(tag, value))
        {
            throw new ArgumentException(StringCache.LookupString(-1644910123), StringCache.LookupString(-1644899097));
        }
        this.tag = tag;
        this.value = value;
    }
}
