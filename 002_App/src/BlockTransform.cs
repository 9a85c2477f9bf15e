internal sealed class BlockTransform : BlobBase, IRoutingTable
{
    private readonly IByteSink3 sink;
    private readonly int blockSize;

    private byte[] buffer;
    private int bufferLength;
    private byte[] pending;
    private bool finalized;
    private int processed;
    private byte[] inputBlock;
    private byte[] outputBlock;

    public BlockTransform(IByteSink3 sink)
    {
        this.sink = sink;
        // The sink reports its block size through Prepare, and both work blocks are sized from it,
        // so Prepare must be called before any block is processed.
        blockSize = sink.Prepare();
        inputBlock = new byte[blockSize];
        outputBlock = new byte[blockSize];
    }
}
