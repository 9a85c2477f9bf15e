/*
 * Wraps a byte array value. The public constructor encodes text through Utf8Strict, and the
 * internal one takes bytes directly. Both throw ArgumentNullException on null input.
 */
using System;

internal sealed class ByteKeyString : DescriptionBase2
{
    private readonly byte[] value;

    public ByteKeyString(string text)
    {
        if (text == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1645085872));
        }
        value = Utf8Strict.GetBytes(text);
    }

    internal ByteKeyString(byte[] data, bool copy)
    {
        if (data == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1645085883));
        }
        // When copy is false the caller's array is stored as is, so later writes by the caller
        // show through in this value.
        value = copy ? EmptyArrays.Copy(data) : data;
    }

    internal sealed class DefaultKeyHolder : TypedHandle
    {
        internal static readonly TypedHandle instance = new ByteKeyString.DefaultKeyHolder();
    }
}
