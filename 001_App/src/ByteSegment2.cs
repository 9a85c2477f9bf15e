/*
 * Holds a byte array with a validated start offset and an unchecked count, optionally paired with
 * a second array.
 */
using System;

internal sealed class ByteSegment2
{
	public readonly byte[] Buffer;

	public readonly byte[] Secondary;

	public readonly int Offset;

	public readonly int Count;

	public ByteSegment2(byte[] a) : this(a, 0, 0)
	{
	}

	public ByteSegment2(byte[] a, int b, int d)
	{
		if (a == null)
		{
			throw new ArgumentNullException();
		}
		// Offset may equal the array length, so an empty tail segment passes; Count is never
		// checked.
		if (b < 0 || b > a.Length)
		{
			throw new ArgumentException();
		}
		this.Buffer = a;
		this.Offset = b;
		this.Count = d;
	}

	public ByteSegment2(byte[] a, byte[] b) : this(a, b, 0, 0)
	{
	}

	public ByteSegment2(byte[] a, byte[] b, int d, int g) : this(a, d, g)
	{
		this.Secondary = b;
	}
}
