using System.Buffers;
using System.Diagnostics;

internal sealed partial class SmallByteBuffer : AsyncLoader<byte[]> {
    /// <summary>
    /// Uses 100 for SetTimeout. LargeByteBuffer uses 1000 on the same loader type.
    /// </summary>
    public SmallByteBuffer() {
        SetTimeout(100);
    }
    public SmallByteBuffer.ChunkDescriptor Descriptor;
    public int Length;
    public uint Position;
    public uint Total;
    public BatchKey Key = new BatchKey(CodecOption.Standard);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private BatchKey pendingKey;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private StagedState state;
    private byte lowByte;
    private byte highByte;
}
