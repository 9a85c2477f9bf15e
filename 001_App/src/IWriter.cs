using System;

/// <summary>
/// Writes into an array at an offset or into a span, returning an int.
/// </summary>
internal interface IWriter
{
	int Write(byte[] buffer, int offset);

	int Write(Span<byte> buffer);
}
