/*
 * Holds a ValueEquality value with an integer index; the private constructor rejects a null value.
 */
using System;
using System.Runtime.CompilerServices;

internal sealed class BoxedIndex : ValueEquality, IDescribable
{
	private readonly int index;

	private readonly ValueEquality inner;

	private BoxedIndex(ValueEquality value, int index)
	{
		this.index = index;
		this.inner = value ?? throw new ArgumentNullException(StringResolver2.tec(-1666951884));
	}
}
