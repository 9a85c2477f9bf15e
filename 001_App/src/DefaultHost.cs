/// <summary>
/// Host subclass whose static Instance holds a shared HostBase, not necessarily a DefaultHost.
/// </summary>
internal sealed class DefaultHost : HostBase
{
	public static HostBase Instance;
}
