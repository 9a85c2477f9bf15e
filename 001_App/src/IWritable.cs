using System;

/// <summary>
/// Reports a length and accepts bytes from either an array slice or a span.
/// </summary>
internal interface IWritable
{
	int GetLength();

	void Write(byte[] buffer, int offset, int count);

	void Write(ReadOnlySpan<byte> data);
}
