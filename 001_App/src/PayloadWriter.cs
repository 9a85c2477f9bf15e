/*
 * Abstract base that holds a payload byte array. Subclasses supply a context factory and five
 * Append overloads that take strings, arrays, spans or another Cache and each return a Cache.
 */
using System;

internal abstract class PayloadWriter : Cache
{
	protected abstract ofk CreateContext();

	public abstract Cache Append(int position, string text, byte[] data, int count);

	public abstract Cache Append(int position, ReadOnlySpan<char> text, ReadOnlySpan<byte> data, int count);

	public abstract Cache Append(int position, byte[] data, int count);

	public abstract Cache Append(int position, ReadOnlySpan<byte> data, int count);

	public abstract Cache Append(int position, Cache source);

	protected PayloadWriter(byte[] payload)
	{
		// Stores the array reference as given, so later changes to the caller's array show through
		// here.
		this.payload = payload;
	}

	protected byte[] payload;
}
