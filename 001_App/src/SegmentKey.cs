/*
 * Key made of a private copy of a byte array plus an index and a length. Equality is decided by
 * __nc33a12ff54d599b8b9993d6a, and the hash comes from the index and the data.
 */
using System.IO.Compression;

internal sealed partial class SegmentKey
{
	private readonly byte[] data;

	private readonly int index;

	private readonly int length;

	public SegmentKey(byte[] bytes, int segmentIndex, int segmentLength)
	{
		if (bytes == null)
		{
			throw new ArgumentNullException(StringResolver2.tec(-1666549169));
		}
		// Because of the clone, later changes to the caller's array do not alter this key or its
		// hash.
		data = (byte[])bytes.Clone();
		index = segmentIndex;
		length = segmentLength;
	}

	public override bool Equals(object other)
	{
		if (other == this)
		{
			return true;
		}
		return other is SegmentKey obj && __nc33a12ff54d599b8b9993d6a(obj);
	}

	public override int GetHashCode()
	{
		// length is left out of the hash, so keys that differ only in length share a bucket.
		return index.GetHashCode() ^ HashHelper2.bwhm(data);
	}
}
