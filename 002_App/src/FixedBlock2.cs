using System;
using System.IO;

/// <summary>
/// Holds exactly BlockLength bytes; every constructor fills the whole buffer, or throws before the
/// object is usable.
/// </summary>
internal sealed class FixedBlock2 : FlaggedValue
{
	public FixedBlock2(byte[] source, int offset) : base(true)
	{
		// Copies BlockLength bytes starting at offset; a source too short past offset makes
		// Array.Copy throw.
		Array.Copy(source, offset, this.data, 0, FixedBlock2.BlockLength);
	}

	public FixedBlock2(Stream stream) : base(true)
	{
		// A short stream is rejected instead of leaving trailing zero bytes in the block.
		if (FixedBlock2.BlockLength != StreamCopyHelper.ReadFully(stream, this.data))
		{
			throw new EndOfStreamException(StringCache.LookupString(-1644705321));
		}
	}

	public FixedBlock2(ReadOnlySpan<byte> source) : base(true)
	{
		// The span must match BlockLength exactly; shorter and longer spans are both rejected.
		if (source.Length != FixedBlock2.BlockLength)
		{
			throw new ArgumentException(StringCache.LookupString(-1644708193) + FixedBlock2.BlockLength.ToString(), StringCache.LookupString(-1644705374));
		}
		source.CopyTo(this.data);
	}

	public FixedBlock2(EntropyRandom random) : base(true)
	{
		ByteHelpers.FillRandom(random, this.data);
	}

	private readonly byte[] data = new byte[FixedBlock2.BlockLength];

	public static readonly int BlockLength = 56;

	public static readonly int DigestLength = 56;
}
