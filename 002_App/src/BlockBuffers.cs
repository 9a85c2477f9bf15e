/// <summary>
/// Allocates a pad of blockLength bytes and an output buffer of blockLength plus digestSize bytes,
/// sizes read from its own BlockDigest3.
/// </summary>
sealed class BlockBuffers {
	readonly int digestSize;
	readonly int blockLength;
	readonly BlockDigest3 digest = new BlockDigest3();

	BlockDigest3 innerDigest;

	BlockDigest3 outerDigest;
	readonly byte[] inputPad;
	readonly byte[] outputBuffer;
	public BlockBuffers() {
		digestSize = digest.eoru();
		blockLength = digest.gdef();
		inputPad = new byte[blockLength];
		outputBuffer = new byte[blockLength + digestSize];
	}
}
