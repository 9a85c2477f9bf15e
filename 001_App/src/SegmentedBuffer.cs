/*
 * A fixed-size byte buffer tagged with a short id. Its segment list starts as a single segment
 * from offset 0 covering the full size.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal sealed class SegmentedBuffer
{
	private readonly short id;

	private readonly byte[] buffer;

	private readonly List<SegmentedBuffer.BufferSegment> segments = new List<SegmentedBuffer.BufferSegment>();

	internal SegmentedBuffer(short id, int size)
	{
		this.id = id;
		// A negative size makes the array allocation throw OverflowException.
		this.buffer = new byte[size];
		this.segments.Add(new SegmentedBuffer.BufferSegment(0, size));
	}

	private sealed class BufferSegment
	{
		private int offset;

		private int length;

		internal BufferSegment(int offset, int length)
		{
			this.offset = offset;
			this.length = length;
		}
	}
}
