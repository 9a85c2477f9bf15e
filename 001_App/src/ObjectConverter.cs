/*
 * Holds one BoxCollection2, which can only be set through the private constructor.
 */
using System.Runtime.CompilerServices;

internal sealed class ObjectConverter : ValueEquality
{
	private readonly BoxCollection2 items;

	private ObjectConverter(BoxCollection2 items)
	{
		this.items = items;
	}
}
