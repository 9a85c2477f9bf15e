/*
 * Holds an algorithm identifier that is always AlgorithmId.xog, two wrapped boxes and a content
 * blob.
 */
using Org.BouncyCastle.Math;

internal sealed class AlgorithmContentBox : ValueEquality
{
	private readonly AlgorithmId algorithm;

	private readonly WrappedBox primary;

	private readonly WrappedBox secondary;

	private readonly ByteBlob2 data;

	public AlgorithmContentBox(WrappedBox primaryBox, WrappedBox secondaryBox, ByteBlob2 content)
	{
		algorithm = AlgorithmId.xog;

		primary = primaryBox;
		// The secondary box and the content throw ArgumentNullException when null; the primary box
		// is stored as given.
		secondary = secondaryBox ?? throw new ArgumentNullException(StringResolver2.tec(-1666949260));
		data = content ?? throw new ArgumentNullException(StringResolver2.tec(-1666949249));
	}
}
