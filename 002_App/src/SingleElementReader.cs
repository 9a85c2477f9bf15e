using System;

internal sealed class SingleElementReader : IStreamTransform
{
    private readonly ChannelHostHandle cipher;
    private readonly byte[] buffer;

    public SingleElementReader(ChannelHostHandle blockCipher)
    {
        // The element reader works one element at a time, so the buffer is a single byte. The
        // codec is rejected unless its size member returns 1.
        buffer = new byte[1];
        // The null check comes before the cast so a null argument reports ArgumentNullException,
        // not NullReferenceException.
        _ = blockCipher ?? throw new ArgumentNullException(nameof(blockCipher));
        if (((IStreamCodec)blockCipher).__n3190a1d069db78b54bfb2c80() != 1)
        {
            throw new ArgumentException("value must have length 1", nameof(blockCipher));
        }
        cipher = blockCipher;
    }
}
