/// <summary>
/// Registers the protocol descriptor evaluator and table accessor.
/// </summary>
internal sealed class ProtocolProviderSetup : RegistryBase
{
    /// <summary>
    /// The evaluator and the accessor each wrap their own descriptor instance.
    /// </summary>
    public ProtocolProviderSetup() : base(ProfileId.Profile23009)
    {
        Register(new ServiceHolder(new ProtocolDescriptor()));
        Register(new WrappedHandler(new ProtocolDescriptor()));
    }
}
