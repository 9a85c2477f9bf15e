/*
 * Fills a fixed buffer of KeySize bytes from one of four sources: another key object through
 * Constants.Fill, an array at an offset, a span that must match the size exactly, or a stream that
 * must supply every byte.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

sealed class KeyMaterial6 : BaseKeyHolder
{
    readonly byte[] keyBytes = new byte[KeySize];
    public KeyMaterial6(KeyMaterial8 source) : base(true)
    {
        Constants.Fill(source, keyBytes);
    }
    public KeyMaterial6(byte[] source, int offset) : base(true)
    {
        Array.Copy(source, offset, keyBytes, 0, KeySize);
    }
    public KeyMaterial6(ReadOnlySpan<byte> source) : base(true)
    {
        // A span of any other length is rejected rather than truncated or padded.
        if (source.Length != KeySize)
        {
            throw new System.ArgumentException(StringResolver2.Resolve(-1666548645) + KeySize.ToString(), StringResolver2.Resolve(-1666548146));
        }
        source.CopyTo(keyBytes);
    }
    public KeyMaterial6(System.IO.Stream source) : base(true)
    {
        // ReadFully's count is compared with KeySize, so a stream that ends early raises
        // EndOfStreamException.
        if (KeySize != StreamUtil.ReadFully(source, keyBytes))
        {
            throw new System.IO.EndOfStreamException(StringResolver2.Resolve(-1666548135));
        }
    }
    ByteWriter writer;
    public static readonly int KeySize = Constants.KeySize;
    public static readonly int BlockSize = Constants.BlockSize;
}
