/*
 * Pairs a required wrapped box with a blob, which is given either ready-made or as a byte array
 * converted through KeyFactory2.dqpn.
 */
using System;
internal sealed class SignerBinding : ValueEquality
{
	private readonly WrappedBox wrappedBox;

	private readonly ByteBlob2 blob;

	public SignerBinding(WrappedBox box, byte[] data)
	{
		wrappedBox = box ?? throw new ArgumentNullException(StringResolver2.tec(-1666470724));
		blob = KeyFactory2.dqpn(data);
	}

	public SignerBinding(WrappedBox box, ByteBlob2 data)
	{
		// Both arguments are checked before either field is set.
		WrappedBox obj = box ?? throw new ArgumentNullException(StringResolver2.tec(-1666470841));
		ByteBlob2 obj2 = data ?? throw new ArgumentNullException(StringResolver2.tec(-1666470830));
		wrappedBox = obj;
		blob = obj2;
	}
}
