/*
 * Wraps a block cipher transform for buffered processing, holding three block arrays with two
 * offsets and a work buffer sized to the cipher's block length.
 */
using System.Security.Cryptography;

internal sealed class BlockBuffer : lud, IBufferSink
{
	public BlockBuffer(BlockTransformBase2 underlyingCipher)
	{
		this.cipher = underlyingCipher;
		// The block size is read once, so workBuffer is allocated at exactly one block for this
		// instance.
		this.blockSize = underlyingCipher.__nea2a21dac356ed980fd607ea();
		this.workBuffer = new byte[this.blockSize];
	}

	private readonly BlockTransformBase2 cipher;

	private readonly int blockSize;

	private byte[] firstBlock;

	private byte[] secondBlock;

	private int firstOffset;

	private byte[] thirdBlock;

	private int secondOffset;

	private byte[] workBuffer;
}
