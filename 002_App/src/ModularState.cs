/*
 * Sets up a codec state for one of five output sizes, choosing from shared static tables the pair
 * of tables that matches the size, together with a state size and a bit mask for the output.
 */
using System;

sealed class ModularState : IStreamCodec
{
    private static readonly int firstCount;
    private static readonly int secondCount;
    private static readonly byte[] tableA;
    private static readonly byte[] tableB;
    private static readonly byte[] tableC;
    private static readonly byte[] tableD;
    private static readonly byte[] tableE;
    private static readonly byte[][] firstTables;
    private static readonly byte[][] secondTables;

    private int stateSize;
    private long outputMask;
    private int bufferLength;
    private int outputSizeBits;
    private long[][] state;
    private long counterLow;
    private long counterHigh;
    private long lengthLow;
    private long lengthHigh;
    private bool finished;
    private byte[] firstTable;
    private byte[] secondTable;

    public ModularState(int outputSizeBits)
    {
        // Every accepted size gives a stateSize of size / 4 and a mask with that many low bits
        // set: 160 gives stateSize 40 and mask 1099511627775, which is 2^40 − 1.
        switch (outputSizeBits)
        {
            case 128:
                stateSize = 32;
                outputMask = 4294967295L;
                firstTable = firstTables[0];
                secondTable = secondTables[0];
                break;

            case 160:
                stateSize = 40;
                outputMask = 1099511627775L;
                firstTable = firstTables[1];
                secondTable = secondTables[1];
                break;

            case 192:
                stateSize = 48;
                outputMask = 281474976710655L;
                firstTable = firstTables[2];
                secondTable = secondTables[2];
                break;

            case 224:
                stateSize = 56;
                outputMask = 72057594037927935L;
                firstTable = firstTables[3];
                secondTable = secondTables[3];
                break;

            case 256:
                stateSize = 64;
                // For 256 the mask needs all 64 bits, and -1L is a long with every bit set.
                outputMask = -1L;
                firstTable = firstTables[4];
                secondTable = secondTables[4];
                break;

            // Any other size, including zero or a negative value, throws ArgumentException before
            // any field is set.
            default:
                throw new System.ArgumentException(StringCache.LookupString(-1644725396));
        }
        this.outputSizeBits = outputSizeBits;
    }
}
