/*
 * Block-cipher transform that sizes all of its working buffers to the wrapped cipher's block size.
 * It keeps separate in-memory streams for data and additional input, and it sets the MAC size once
 * the buffers exist.
 */
using System.Buffers;
using System.Buffers.Binary;
using System.IO;
using System.Numerics;
using System.Security.Cryptography;

internal sealed partial class BlockTransform : CipherBase2, CryptoBase
{
	private BitStateBase cipher;

	private int blockSize;

	private bool forEncryption;

	private byte[] stateBlock;

	private byte[] macBlock;

	private byte[] nonceBlock;

	private byte[] cipherBlock;

	private byte[] initialBlock;

	private byte[] keyBlock;

	private byte[] tagBlock;

	private byte[] dataBlock;

	private byte[] aadBlock;

	private readonly System.IO.MemoryStream dataStream;

	private readonly System.IO.MemoryStream aadStream;

	private int bufferState;

	public BlockTransform(BitStateBase cipher, int macSize)
	{
		dataStream = new System.IO.MemoryStream();
		aadStream = new System.IO.MemoryStream();
		// bufferState starts at 4.
		bufferState = 4;
		// With a 16-byte block, each of the eight arrays allocated below is 16 bytes long.
		int size = cipher.GetBlockSize();
		this.cipher = cipher;
		blockSize = size;
		cipherBlock = new byte[size];
		stateBlock = new byte[size];
		macBlock = new byte[size];
		nonceBlock = new byte[size];
		keyBlock = new byte[size];
		tagBlock = new byte[size];
		dataBlock = new byte[size];
		aadBlock = new byte[size];
		// This runs last, after the cipher, the block size and every buffer are assigned.
		SetMacSize(macSize);
	}

	private static readonly int MinimumWords = 4;

	private static readonly int BlockWords = 8;

	private static readonly int MaximumBits = 512;

	private static readonly int MinimumBits = 64;
}
