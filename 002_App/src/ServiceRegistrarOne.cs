/// <summary>
/// Passes RequestFilterAdapter and SelectorSource to exvr under profile 5040, each with its own
/// RequestContext3.
/// </summary>
internal sealed class ServiceRegistrarOne : RegistryBase
{
	public ServiceRegistrarOne()
		: base((ProfileId)5040u)
	{
		exvr(new RequestFilterAdapter(new RequestContext3()));
		exvr(new SelectorSource(new RequestContext3()));
	}
}
