/*
 * Splits a record's byte payload into a header byte and the bytes that follow. The low 7 bits
 * become Code, the top bit becomes HighBit, and the rest become Data.
 */
using System;

internal sealed class FrameHeader2
{
	public FrameHeader2(ByteTextRecord headerInfo)
	{
		this.Record = headerInfo;
		bool flag = headerInfo.dupn().Length != 0;
		if (flag)
		{
			// For example, a first byte of 0x85 gives Code 5 and HighBit true. An empty payload
			// leaves Code 0 and HighBit false.
			this.Code = (byte)(headerInfo.dupn()[0] & 127);
			this.HighBit = (headerInfo.dupn()[0] & 128) != 0;
		}
		// For a payload of zero or one byte, Data stays null rather than an empty array.
		bool flag2 = headerInfo.dupn().Length > 1;
		if (flag2)
		{
			this.Data = new byte[headerInfo.dupn().Length - 1];
			Buffer.BlockCopy(headerInfo.dupn(), 1, this.Data, 0, this.Data.Length);
		}
	}

	public readonly ByteTextRecord Record;

	public readonly byte Code;

	public readonly bool HighBit;

	public readonly byte[] Data;
}
