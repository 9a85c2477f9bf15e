/*
 * Passes the binding context and options to BoundedBase, then keeps the point-encoding value only
 * if ProtocolStatusCodes.dynh accepts it.
 */
using System;

internal sealed class BoundedValue : BoundedBase
{
	private readonly int pointEncoding;

	public BoundedValue(BindingContext dsa, ServiceOptions digest, int plainPointEncoding)
		: base(dsa, digest)
	{
		// The base constructor has already run by the time this check rejects a value.
		if (!ProtocolStatusCodes.dynh(plainPointEncoding))
		{
			// The message joins dyng's text for the rejected value with a resolved suffix. The
			// second resolved string becomes the exception's parameter name.
			throw new ArgumentException(ProtocolStatusCodes.dyng(plainPointEncoding) + StringResolver2.tec(-1666615457), StringResolver2.tec(-1666615437));
		}
		pointEncoding = plainPointEncoding;
	}
}
