/*
 * Holds two KeyInfo2 values in a fixed order. The constructor throws ArgumentNullException if
 * either one is null, checking the first argument before the second.
 */
using System;

internal sealed class KeyInfoPair : ValueEquality
{
    private readonly KeyInfo2 first;

    private readonly KeyInfo2 second;

    public KeyInfoPair(KeyInfo2 c, KeyInfo2 r)
    {
        if (c == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666474701));
        }
        if (r == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666474690));
        }

        this.first = c;
        this.second = r;
    }
}
