/*
 * Parses exactly 16 bytes into one 32-bit field, two 16-bit fields and eight byte fields, and
 * reads the multi-byte fields as little-endian on any host.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.InteropServices;
internal struct GuidValue
{
	private readonly int data1;

	private readonly short data2;

	private readonly short data3;

	private readonly byte data4;

	private readonly byte data5;

	private readonly byte data6;

	private readonly byte data7;

	private readonly byte data8;

	private readonly byte data9;

	private readonly byte data10;

	private readonly byte data11;

	public GuidValue(ReadOnlySpan<byte> data)
	{
		if (data.Length != 16)
		{
			throw new Exception();
		}
		// Copies the bytes over the struct in field order (4+2+2+8 = 16), so the field order and
		// sizes must stay as they are.
		this = MemoryMarshal.Read<GuidValue>(data);
		// On a big-endian host the first three fields are swapped back.
		if (!BitConverter.IsLittleEndian)
		{
			data1 = BinaryPrimitives.ReverseEndianness(data1);
			data2 = BinaryPrimitives.ReverseEndianness(data2);
			data3 = BinaryPrimitives.ReverseEndianness(data3);
		}
	}
}
