/*
 * Wraps a single BoxCollection2 that can be supplied only through the private constructor.
 */
using System.Security.Cryptography;

internal sealed class BoxCollectionHolder : ValueEquality
{
	private readonly BoxCollection2 collection;

	private BoxCollectionHolder(BoxCollection2 boxes)
	{
		collection = boxes;
	}
}
