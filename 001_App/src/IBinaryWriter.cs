using System;

/// <summary>
/// Several overloads write byte data; WriteLong takes a single value.
/// </summary>
internal interface IBinaryWriter
{
	void Write(byte[] data);

	void WriteSpan(ReadOnlySpan<byte> data);

	void WriteLong(long value);

	void WriteBuffer(byte[] data);

	void WriteRange(byte[] data, int offset, int count);

	void WriteInto(Span<byte> data);
}
