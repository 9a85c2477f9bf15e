/*
 * Builds an AeadState around the given byte sink and allocates two byte arrays, both sized to that
 * state's output length, alongside an unset current big-integer value.
 */
using System;

internal sealed class BigIntegerPairGenerator : ProviderSource2
{
    private readonly AeadState state;

    private readonly byte[] kBytes;

    private readonly byte[] vBytes;

    private Org.BouncyCastle.Math.BigInteger current;

    public BigIntegerPairGenerator(IByteSink5 sink)
    {
        state = new AeadState(sink);
        int size = state.GetOutputSize();
        vBytes = new byte[size];
        kBytes = new byte[size];
    }
}
