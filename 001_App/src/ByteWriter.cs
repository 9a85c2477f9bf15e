/*
 * Holds one Constants.lfd value. It can be built from a buffer and offset, from a span of exact
 * length, or from an existing element, and every constructor passes false to the base.
 */
using System;
using System.Security.Cryptography;

internal sealed partial class ByteWriter : BaseKeyHolder
{
	public static readonly int SizeInBytes = Constants.cmdh;

	private readonly Constants.lfd data;

	public ByteWriter(byte[] buffer, int offset)
		: base(false)
	{
		data = dynt(buffer, offset);
	}

	public ByteWriter(ReadOnlySpan<byte> bytes)
		: base(false)
	{
		// A span of any length other than SizeInBytes, empty included, throws before dkzc runs.
		if (bytes.Length != SizeInBytes)
		{
			throw new ArgumentException(StringResolver2.tec(-1666548645) + SizeInBytes, StringResolver2.tec(-1666555502));
		}
		data = dkzc(bytes);
	}

	public ByteWriter(Constants.lfd element)
		: base(false)
	{
		data = element ?? throw new ArgumentNullException(StringResolver2.tec(-1666555567));
	}
}
