/*
 * Holds a digest state plus buffers and counters for block processing, all sized from r1.
 */
using System;

internal sealed class BlockState2 : BlockTransformBase2
{
    private DigestState2 digest;
    private Int32 byteLength;
    private UInt64 byteCount;
    private Byte[] buffer;
    private Byte[] output;

    public BlockState2(Int32 r1)
    {
        this.digest = new DigestState2(r1);
        // Integer division: r1 = 256 gives 32, and 260 also gives 32.
        this.byteLength = r1 / 8;
    }
}
