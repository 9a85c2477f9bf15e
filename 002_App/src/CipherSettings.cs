/*
 * Validates and stores key bytes, an optional IV, optional extra bytes and a size, rejecting a
 * null key and any size other than 8, 16, 24 or 32.
 */
using System;

internal sealed class CipherSettings : CipherBase2
{
    private byte[] keyBytes;

    private byte[] ivBytes;

    private byte[] extraBytes;

    private int size;

    public CipherSettings(byte[] key, byte[] iv, byte[] extra, int sizeValue)
    {
        if (key == null)
        {
            throw new ArgumentException(StringCache.LookupString(-1644709287));
        }
        keyBytes = EmptyArrays.gbnh(key);
        // A null IV or extra array becomes an empty array, so later code never finds null in these
        // fields.
        if (iv == null)
        {
            ivBytes = new byte[0];
        }
        else
        {
            ivBytes = EmptyArrays.gbnh(iv);
        }
        if (extra == null)
        {
            extraBytes = new byte[0];
        }
        else
        {
            extraBytes = EmptyArrays.gbnh(extra);
        }
        switch (sizeValue)
        {
            case 8:
            case 16:
            case 24:
            case 32:
                break;
            default:
                throw new ArgumentException(StringCache.LookupString(-1644709261));
        }
        size = sizeValue;
    }
}
