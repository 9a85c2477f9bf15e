/// <summary>
/// Registers a wrapped DefaultModule, then a PluginHost2, under the Bootstrap profile.
/// </summary>
internal sealed class ServiceBootstrap : RegistryBase
{
	public ServiceBootstrap()
		: base(ProfileId.Bootstrap)
	{
		Register(new Wrapper2(new DefaultModule()));
		Register(new PluginHost2());
	}
}
