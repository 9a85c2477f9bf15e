/*
 * Gives the byte size of one T, computed once per type; Buffer.ByteLength accepts only primitive
 * element types.
 */
using System;

internal sealed class ElementSizeCache<T>
{
	public static readonly int Size = Buffer.ByteLength(new T[1]);
}
