/*
 * Pairs an object identifier with a wrapped box and a blob. The identifier and the box throw
 * ArgumentNullException when null; the blob may be null.
 */
using Org.BouncyCastle.Utilities;

internal sealed class IdentifiedBox : ValueEquality
{
	private ObjectIdentifier id;

	private WrappedBox content;

	private ByteBlob2 data;

	public IdentifiedBox(ObjectIdentifier identifier, WrappedBox box, ByteBlob2 blob)
	{
		id = identifier ?? throw new ArgumentNullException(StringResolver2.tec(-1666950294));
		content = box ?? throw new ArgumentNullException(StringResolver2.tec(-1666950283));
		data = blob;
	}
}
