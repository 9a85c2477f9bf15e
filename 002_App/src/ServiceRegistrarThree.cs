/// <summary>
/// Passes ServiceBinding8 and PayloadAdapter to exvr under profile 4010, each with its own
/// PayloadOptions.
/// </summary>
internal sealed class ServiceRegistrarThree : RegistryBase
{
	public ServiceRegistrarThree()
		: base((ProfileId)4010u)
	{
		exvr(new ServiceBinding8(new PayloadOptions()));
		exvr(new PayloadAdapter(new PayloadOptions()));
	}
}
