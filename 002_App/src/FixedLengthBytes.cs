/*
 * Holds exactly Size bytes, filled from a random source, from an array at an offset, from a span
 * of exactly that length, or from a stream that must supply all of them.
 */
using System;
using System.IO;

internal sealed class FixedLengthBytes : FlaggedValue
{
    private EncodedPublicKey publicKey;

    private readonly byte[] buffer = new byte[Size];

    public FixedLengthBytes(EntropyRandom random) : base(true)
    {
        CryptoConstants2.FillRandom(random, this.buffer);
    }

    public FixedLengthBytes(byte[] data, int offset) : base(true)
    {
        // Array.Copy throws ArgumentException when fewer than Size bytes follow offset, and it
        // checks this before copying, so short input is never partly copied.
        Array.Copy(data, offset, this.buffer, 0, Size);
    }

    public FixedLengthBytes(ReadOnlySpan<byte> data) : base(true)
    {
        if (data.Length != Size)
        {
            throw new ArgumentException(StringCache.LookupString(-1644708193) + Size.ToString(), StringCache.LookupString(-1644708217));
        }
        data.CopyTo(this.buffer);
    }

    public FixedLengthBytes(Stream input) : base(true)
    {
        // Any read that returns fewer than Size bytes throws, so the buffer is never left partly
        // filled from a stream.
        if (Size != StreamCopyHelper.ReadFully(input, this.buffer))
        {
            throw new EndOfStreamException(StringCache.LookupString(-1644708168));
        }
    }

    /// <summary>
    /// Instance buffers read Size only when an object is constructed, after static setup, so
    /// declaring it below the constructors is fine.
    /// </summary>
    public static readonly int Size = CryptoConstants2.TagBits;

    public static readonly int KeyLength = CryptoConstants2.KeyBits;
}
