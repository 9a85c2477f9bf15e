/// <summary>
/// Passes SourceWrapper2 and ChannelHandler2 to exvr under profile 12026, each with its own
/// SignatureOptions.
/// </summary>
internal sealed class ServiceRegistrarFive : RegistryBase
{
	public ServiceRegistrarFive()
		: base((ProfileId)12026u)
	{
		exvr(new SourceWrapper2(new SignatureOptions()));
		exvr(new ChannelHandler2(new SignatureOptions()));
	}
}
