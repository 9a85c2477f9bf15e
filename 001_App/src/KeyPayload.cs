/*
 * Checks a short type code and a byte array before storing them; an invalid kind, a null array, an
 * empty array or an invalid length throws.
 */
using System;

sealed class KeyPayload
{
    readonly short type;
    readonly byte[] data;
    public KeyPayload(short type, byte[] data)
    {
        if (!ArrayUtilities.IsValidKind(type))
        {
            throw new ArgumentException(StringResolver2.Resolve(-1666625118), StringResolver2.Resolve(-1666625090));
        }
        if (data == null)
        {
            throw new ArgumentNullException(StringResolver2.Resolve(-1666625207));
        }
        // The length must be at least one byte and must also pass ArrayUtilities.IsValidLength.
        if (data.Length < 1 || !ArrayUtilities.IsValidLength(data.Length))
        {
            throw new System.ArgumentException(StringResolver2.Resolve(-1666625196), StringResolver2.Resolve(-1666625157));
        }
        this.type = type;
        // The array is kept by reference, so later changes by the caller show here.
        this.data = data;
    }
}
