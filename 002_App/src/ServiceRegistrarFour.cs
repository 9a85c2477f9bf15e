/// <summary>
/// Passes TrnAdapter and PayloadAdapter to exvr under profile 5060, each with its own
/// DefaultLimits.
/// </summary>
internal sealed class ServiceRegistrarFour : RegistryBase
{
	public ServiceRegistrarFour()
		: base((ProfileId)5060u)
	{
		exvr(new TrnAdapter(new DefaultLimits()));
		exvr(new PayloadAdapter(new DefaultLimits()));
	}
}
