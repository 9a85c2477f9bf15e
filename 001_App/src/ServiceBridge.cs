/*
 * Builds a WrappedBox with default references and provider, then initializes a chained handler
 * over SourceAdapter4 with the given direction and parameters.
 */
using System.Net.NetworkInformation;

internal sealed class ServiceBridge : IConverter, IValueReader
{
	private readonly WrappedBox wrapped;

	private readonly HandlerBase handler;

	public ServiceBridge(bool forEncryption, KeyBase2 parameters)
	{
		wrapped = new WrappedBox(ChannelMemberRefs.Default, DefaultProvider.Instance);
		handler = new ChainedHandler(new SourceAdapter4());
		handler.Init(forEncryption, parameters);
	}
}
