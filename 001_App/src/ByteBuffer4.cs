/*
 * Key material held as a private byte array.
 */
using System;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;

internal class ByteBuffer4 : KeyBase2
{
	private readonly byte[] data;

	public ByteBuffer4(System.ReadOnlySpan<byte> source)
	{
		// ToArray copies the span, so later changes to the source do not reach this object.
		data = source.ToArray();
	}

	private ByteBuffer4(int length)
	{
		// A length of zero or less throws, so an instance built this way holds at least one byte.
		if (length < 1)
		{
			throw new System.ArgumentOutOfRangeException(StringResolver2.Get(-1666555134));
		}
		data = new byte[length];
	}
}
