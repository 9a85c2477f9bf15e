/// <summary>
/// Holds one byte block per context Multiplier, each twice the context's KeyScheduleBuffer long,
/// with Position starting at zero and capacity equal to the block count.
/// </summary>
internal sealed class ByteBlockBuffer {
    internal byte[][] Blocks;
    internal int Position;
    private int capacity;
    private readonly CipherContext2 context;
    internal ByteBlockBuffer(CipherContext2 context) {
        this.context = context;
        Blocks = new byte[context.Multiplier][];
        for (int index = 0; index < context.Multiplier; index++) {
            Blocks[index] = new byte[2 * context.KeyScheduleBuffer];
        }
        Position = 0;
        capacity = context.Multiplier;
    }
}
