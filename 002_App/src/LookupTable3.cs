/*
 * Stores an int table and an optional byte suffix after bounds checks; eolp must return false for
 * the table, which must have fewer than 32768 entries.
 */
using System;

internal sealed class LookupTable3
{
    private readonly int[] entries;

    private readonly byte[] suffix;

    public LookupTable3(int[] values, byte[] extra)
    {
        if (TypeRegistry2.eolp(values) || values.Length >= 32768)
        {
            throw new ArgumentException(StringCache.LookupString(-1644898141), StringCache.LookupString(-1644898934));
        }
        // A null suffix becomes EmptyBytes; otherwise 255 bytes pass and 256 throw.
        if (extra == null)
        {
            extra = TypeRegistry2.EmptyBytes;
        }
        else if (extra.Length > 255)
        {
            throw new ArgumentException(StringCache.LookupString(-1644898881), StringCache.LookupString(-1644898859));
        }
        entries = values;
        suffix = extra;
    }
}
