/*
 * Sets up a block transform whose width is picked at construction. The constructor maps a bit
 * count to a word size, a mask of that many low bits, and one row from each of the two static
 * table sets. It leaves the state, round-key, round-count and direction fields at their defaults.
 */
using System;

internal sealed class BlockCipherEngine : BitStateBase
{
	private static readonly int Constant1;
	private static readonly int Constant2;
	private static readonly byte[] Table1;
	private static readonly byte[] Table2;
	private static readonly byte[] Table3;
	private static readonly byte[] Table4;
	private static readonly byte[] Table5;
	private static readonly byte[][] PrimaryTables;
	private static readonly byte[][] SecondaryTables;

	private int wordSize;
	private long wordMask;
	private int rounds;
	private int blockSize;
	private long[][] roundKeys;
	private long state0;
	private long state1;
	private long state2;
	private long state3;
	private bool forEncryption;
	private byte[] primaryTable;
	private byte[] secondaryTable;

	public BlockCipherEngine(int bits)
	{
		// wordSize is always bits / 4, and wordMask has exactly wordSize low bits set. For
		// example, 160 gives 40 and 2^40 − 1 = 1099511627775. For 256 the mask is -1L, which is
		// all 64 bits of a long.
		switch (bits)
		{
			case 128:
				wordSize = 32;
				wordMask = 4294967295L;
				// Row indexes 0 to 4 follow the width in steps of 32, so PrimaryTables and
				// SecondaryTables each need at least five rows.
				primaryTable = PrimaryTables[0];
				secondaryTable = SecondaryTables[0];
				break;
			case 160:
				wordSize = 40;
				wordMask = 1099511627775L;
				primaryTable = PrimaryTables[1];
				secondaryTable = SecondaryTables[1];
				break;
			case 192:
				wordSize = 48;
				wordMask = 281474976710655L;
				primaryTable = PrimaryTables[2];
				secondaryTable = SecondaryTables[2];
				break;
			case 224:
				wordSize = 56;
				wordMask = 72057594037927935L;
				primaryTable = PrimaryTables[3];
				secondaryTable = SecondaryTables[3];
				break;
			case 256:
				wordSize = 64;
				wordMask = -1L;
				primaryTable = PrimaryTables[4];
				secondaryTable = SecondaryTables[4];
				break;
			default:
				// Any width other than the five listed throws here, before blockSize or any other
				// field is assigned.
				throw new ArgumentException(StringResolver2.tec(-1666538934));
		}
		// blockSize keeps the bit count as passed, not the word size.
		blockSize = bits;
	}
}
