using System;

sealed class FixedBuffer3 : CipherBase2
{
    private readonly Byte[] buffer;

    private FixedBuffer3(Int32 blockNumber)
    {
        // The buffer must hold at least one byte.
        if (blockNumber < 1)
            throw new ArgumentOutOfRangeException(StringCache.LookupString(-1644710308));

        buffer = new Byte[blockNumber];
    }
}
