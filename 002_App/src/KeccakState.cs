using System;

internal sealed partial class KeccakState : IByteSink5, IDigest
{
    private int digestSize;
    private int blockSize;
    private int columns;
    private int rounds;
    private ulong[] state;
    private ulong[] tempState;
    private ulong[] tempBuffer;
    private ulong processedBlocks;
    private int bufferLength;
    private byte[] buffer;
    private static readonly byte[] substitution0;
    private static readonly byte[] substitution1;
    private static readonly byte[] substitution2;
    private static readonly byte[] substitution3;

    public KeccakState(KeccakState other)
    {
        this.CopyFrom(other);
    }

    public KeccakState(int hashBits)
    {
        // Only 256, 384 and 512 bit outputs are allowed; any other size throws.
        if (hashBits != 256 && hashBits != 384 && hashBits != 512)
        {
            throw new ArgumentException(StringCache.LookupString(-1644735165));
        }
        digestSize = hashBits / 8;
        // Sizes above 256 bits use 16 columns and 14 rounds, otherwise 8 columns and 10 rounds.
        if (hashBits > 256)
        {
            columns = 16;
            rounds = 14;
        }
        else
        {
            columns = 8;
            rounds = 10;
        }
        // Block size in bytes is columns times 8, so 64 bytes for 8 columns and 128 for 16.
        blockSize = columns << 3;
        state = new ulong[columns];
        // The first state word starts as the block size, 64 or 128.
        state[0] = (ulong)blockSize;
        tempState = new ulong[columns];
        tempBuffer = new ulong[columns];
        buffer = new byte[blockSize];
    }
}
