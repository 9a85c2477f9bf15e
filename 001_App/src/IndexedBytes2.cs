/*
 * Pairs an integer position with a byte array and stores both unchecked.
 */
using System.IO.Compression;

internal sealed class IndexedBytes2
{
	private readonly int index;

	private readonly byte[] data;

	public IndexedBytes2(int position, byte[] bytes)
	{
		index = position;
		data = bytes;
	}
}
