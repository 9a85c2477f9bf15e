/*
 * Wraps a byte array with begin and end positions and an optional BytesNoSalt array. Shorter
 * constructors pass zero for both positions.
 */
using System;

internal sealed class ByteSegment
{
	public readonly byte[] Bytes;

	public readonly byte[] BytesNoSalt;

	public readonly int Begin;

	public readonly int End;

	public ByteSegment(byte[] bytes)
		: this(bytes, 0, 0)
	{
	}

	public ByteSegment(byte[] bytes, int begin, int end)
	{
		bool flag = bytes == null;
		if (flag)
		{
			throw new ArgumentNullException();
		}
		// A begin of zero always passes, even on an empty array; any other begin must fall inside
		// the array, so length 4 with begin 4 throws.
		bool flag2 = begin != 0 && begin >= bytes.Length;
		if (flag2)
		{
			throw new ArgumentException();
		}
		Bytes = bytes;
		Begin = begin;
		End = end;
	}

	public ByteSegment(byte[] bytes, byte[] bytesNoSalt)
		: this(bytes, bytesNoSalt, 0, 0)
	{
	}

	public ByteSegment(byte[] bytes, byte[] bytesNoSalt, int begin, int end)
		: this(bytes, begin, end)
	{
		BytesNoSalt = bytesNoSalt;
	}
}
