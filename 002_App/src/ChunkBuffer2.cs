/// <summary>
/// Wraps a byte sink, taking the block size from the sink's Prepare call and allocating one work
/// block of that size.
/// </summary>
sealed class ChunkBuffer2 : IRoutingTable, BlobBase {
	readonly IByteSink3 sink;
	readonly int blockSize;
	byte[] pendingBytes;
	int pendingLength;
	byte[] firstBlock;
	byte[] lastBlock;
	bool finished;
	int position;
	byte[] workBlock;
	public ChunkBuffer2(IByteSink3 byteSink) {
		sink = byteSink;
		blockSize = byteSink.Prepare();
		workBlock = new byte[blockSize];
	}
}
