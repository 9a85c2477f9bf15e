/*
 * Holds a checked compression algorithm and level for a compressor.
 */
using System;
using System.IO;

sealed class CompressionStream : CompressorBase
{
	private readonly CompressionAlgorithm algorithm;

	private readonly int level;

	private Stream output;

	private ProcessingContext2 context;

	public CompressionStream(CompressionAlgorithm algorithm, int level)
	{
		// The unsigned cast rejects negative values too; only 0 through 3 pass.
		if ((uint)algorithm > 3u)
		{
			throw new ArgumentException(StringResolver2.Get(-1666486651), StringResolver2.Get(-1666486615));
		}
		// -1 is accepted besides 0 through 9; 10 or -2 throw with the level appended.
		if (level != -1 && (level < 0 || level > 9))
		{
			throw new ArgumentException(StringResolver2.Get(-1666486604) + level);
		}
		this.algorithm = algorithm;
		this.level = level;
	}
}
