/*
 * A record with a Name and a Label, built either from checked arguments or by parsing a reader's
 * buffer. The parsing constructor requires that the reader returns the same buffer the base class
 * holds and that the reader reports 1. It then reads a big-endian int from bytes 0–3. After that
 * come three length-prefixed strings, one char per byte.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;

internal sealed class HeaderRecord2 : FormattedInteger
{
	public readonly string Name;

	public readonly string Label;

	public HeaderRecord2(ByteSource4 source, byte code, int value, string name, string label, string text)
		: base(source, code, value, text)
	{
		// Both strings must have 1 to 255 characters, the largest count one length byte can hold.
		// Any violation throws ArgumentNullException.
		bool flag = string.IsNullOrEmpty(name) || name.Length > 255 || string.IsNullOrEmpty(label) || label.Length > 255;
		if (flag)
		{
			throw new ArgumentNullException();
		}
		this.Name = name;
		this.Label = label;
	}

	public HeaderRecord2(Reader reader)
		: base(reader)
	{
		bool flag = reader.__nd881e02ef4f36c62ee432b68() != ((BaseUnit)this).__nd881e02ef4f36c62ee432b68();
		if (flag)
		{
			throw new ArgumentException();
		}
		bool flag2 = reader.__nd989965f74dc3a075cc7e37f() == 1;
		if (!flag2)
		{
			throw new NotSupportedException();
		}
		this.bygg(BinaryPrimitives.ReadInt32BigEndian(reader.__nd881e02ef4f36c62ee432b68()));
		// Example: if byte 4 is 3 and byte 8 is 2, Name comes from bytes 5–7 and Label from bytes
		// 9–10. The third length is at byte 11, and its text starts at byte 12.
		for (int i = 0; i < (int)reader.__nd881e02ef4f36c62ee432b68()[4]; i++)
		{
			bool flag3 = 5 + i < reader.__nd881e02ef4f36c62ee432b68().Length;
			if (flag3)
			{
				// Each string byte is checked against the buffer length, so a short buffer gives a
				// shorter string. Name starts null and stays null when its length byte is 0.
				this.Name += (char)reader.__nd881e02ef4f36c62ee432b68()[5 + i];
			}
		}
		bool flag4 = 5 + (int)reader.__nd881e02ef4f36c62ee432b68()[4] < reader.__nd881e02ef4f36c62ee432b68().Length;
		if (flag4)
		{
			for (int j = 0; j < (int)reader.__nd881e02ef4f36c62ee432b68()[5 + (int)reader.__nd881e02ef4f36c62ee432b68()[4]]; j++)
			{
				bool flag5 = 5 + (int)reader.__nd881e02ef4f36c62ee432b68()[4] + 1 + j < reader.__nd881e02ef4f36c62ee432b68().Length;
				if (flag5)
				{
					this.Label += (char)reader.__nd881e02ef4f36c62ee432b68()[5 + (int)reader.__nd881e02ef4f36c62ee432b68()[4] + 1 + j];
				}
			}
		}
		bool flag6 = 5 + (int)reader.__nd881e02ef4f36c62ee432b68()[4] + 1 + (int)reader.__nd881e02ef4f36c62ee432b68()[5 + (int)reader.__nd881e02ef4f36c62ee432b68()[4]] < reader.__nd881e02ef4f36c62ee432b68().Length;
		if (flag6)
		{
			for (int k = 0; k < (int)reader.__nd881e02ef4f36c62ee432b68()[5 + (int)reader.__nd881e02ef4f36c62ee432b68()[4] + 1 + (int)reader.__nd881e02ef4f36c62ee432b68()[5 + (int)reader.__nd881e02ef4f36c62ee432b68()[4]]]; k++)
			{
				bool flag7 = 5 + (int)reader.__nd881e02ef4f36c62ee432b68()[4] + 1 + (int)reader.__nd881e02ef4f36c62ee432b68()[5 + (int)reader.__nd881e02ef4f36c62ee432b68()[4]] + 1 + k < reader.__nd881e02ef4f36c62ee432b68().Length;
				if (flag7)
				{
					// Bytes of the third string are combined with dwnm and stored through bygg
					// rather than in a field declared here.
					this.bygg(this.dwnm() + (char)reader.__nd881e02ef4f36c62ee432b68()[5 + (int)reader.__nd881e02ef4f36c62ee432b68()[4] + 1 + (int)reader.__nd881e02ef4f36c62ee432b68()[5 + (int)reader.__nd881e02ef4f36c62ee432b68()[4]] + 1 + k]);
				}
			}
		}
	}
}
