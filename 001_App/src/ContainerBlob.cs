/*
 * Parses a container blob header: a length read at offset 0, a type code at byte 2 and a subtype
 * at byte 3.
 */
using System;

internal sealed class ContainerBlob : BlobBase
{
	private readonly int totalLength;
	private readonly int typeCode;
	private readonly int subtypeCode;
	private readonly byte[] trailer;

	public ContainerBlob(bool constructed, byte[] data)
		: base(BlobKind.Container, constructed, data)
	{
		if (data == null)
		{
			throw new ArgumentNullException(StringResolver2.Resolve(-1666487681));
		}
		if (data.Length < 4)
		{
			throw new ArgumentException(StringResolver2.Resolve(-1666487798), StringResolver2.Resolve(-1666487769));
		}

		totalLength = ByteReader.ReadLength(data, 0);
		typeCode = data[2];
		subtypeCode = data[3];

		// Data shorter than the declared length is rejected, and any bytes from totalLength to the
		// end are copied into the trailer.
		if (data.Length < totalLength)
		{
			throw new ArgumentException($"{StringResolver2.Resolve(-1666487758)}{data.Length}{StringResolver2.Resolve(-1666486843)}{totalLength}");
		}

		trailer = HashHelper2.CopyRange(data, totalLength, data.Length);
	}
}
