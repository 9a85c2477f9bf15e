/*
 * Allocates a buffer whose length must be a whole multiple of the transform's hash size. For
 * example, 64 with a size of 32 is accepted, while 48 throws.
 */
using System;

internal sealed class SizedBuffer
{
    public SizedBuffer(IHashTransform cipher, int length)
    {
        transform = cipher;
        if (length % cipher.GetHashSize() != 0)
        {
            throw new ArgumentException(StringCache.LookupString(-1644893918));
        }
        buffer = new byte[length];
    }

    internal byte[] buffer;

    internal int offset;

    internal IHashTransform transform;
}
