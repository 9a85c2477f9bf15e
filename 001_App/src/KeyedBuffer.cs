/*
 * Byte buffer whose constructors forward to the base class, with one also keeping an
 * AddressResolver array.
 */
using System;

internal sealed partial class KeyedBuffer : ByteBufferBase
{
	private readonly AddressResolver[] resolvers;

	public KeyedBuffer(byte a, int b) : base(a, b)
	{
		this.resolvers = null;
	}

	public KeyedBuffer(byte[] a, int b) : base(a, b)
	{
		this.resolvers = null;
	}

	public KeyedBuffer(ReadOnlySpan<byte> a, int b) : base(a, b)
	{
		this.resolvers = null;
	}

	public KeyedBuffer(int a) : base(a)
	{
		this.resolvers = null;
	}

	/// <summary>
	/// The base content is built from the resolvers by bfpa before they are stored; every other
	/// constructor leaves resolvers null.
	/// </summary>
	public KeyedBuffer(AddressResolver[] a) : base(KeyedBuffer.bfpa(a), false)
	{
		this.resolvers = a;
	}

	internal KeyedBuffer(byte[] a, bool b) : base(a, b)
	{
		this.resolvers = null;
	}
}
