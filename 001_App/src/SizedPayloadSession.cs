/*
 * Session bound to a context and options, holding a payload derived either from given bytes or
 * from a fixed string.
 */
using System;

internal sealed class SizedPayloadSession : BoundedBase
{
	private readonly byte[] payload;

	[Obsolete("Will be removed")]
	public SizedPayloadSession(BindingContext a, ServiceOptions b, byte[] d) : base(a, b)
	{
		this.payload = HashHelper2.dwjp(d);
	}

	public SizedPayloadSession(BindingContext a, ServiceOptions b, int d) : base(a, b)
	{
		// Only 1800 is accepted; any other value throws ArgumentException with text built from d.
		if (1800 != d)
		{
			throw new ArgumentException(ProtocolStatusCodes.dyng(d) + StringResolver2.tec(-1666615272), StringResolver2.tec(-1666615254));
		}
		this.payload = Utf8Codec.amqf(StringResolver2.tec(-1666615600));
	}
}
