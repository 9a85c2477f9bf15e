/*
 * A request operation carrying an index that must pass ProtocolStatusCodes.dkmh. An invalid index
 * throws ArgumentException before the field is set.
 */
using System;
using System.Runtime.CompilerServices;

internal sealed class IndexedRequest : ValidatedOperation
{
	private readonly int requestIndex;

	public IndexedRequest(BindingContext context, ChannelState channelState, int index)
		: base(context, channelState)
	{
		if (!ProtocolStatusCodes.dkmh(index))
		{
			throw new ArgumentException(ProtocolStatusCodes.dyng(index) + StringResolver2.tec(-1666615188), StringResolver2.tec(-1666615283));
		}
		this.requestIndex = index;
	}
}
