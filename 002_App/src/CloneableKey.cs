/*
 * Keeps its own clone of the key bytes given at construction, so later changes to the caller's
 * array do not affect it. Null input throws, and each instance creates its own default sink.
 */
using System;

internal sealed class CloneableKey : IByteSink2
{
    private readonly byte[] keyBytes;

    private bool initialized;

    private FixedLengthBytes encoded;

    private EncodedPublicKey publicKey;

    private readonly IByteSink5 sink = CryptoConstants2.CreateDefaultSink();

    public CloneableKey(byte[] data)
    {
        if (data == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644707701));
        }
        keyBytes = (byte[])data.Clone();
    }
}
