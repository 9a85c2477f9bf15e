/// <summary>
/// Registers the cached definition evaluator and table accessor.
/// </summary>
internal sealed class CachedProviderSetup : RegistryBase
{
    /// <summary>
    /// The two registrations are built on separate definition instances.
    /// </summary>
    public CachedProviderSetup() : base(ProfileId.Profile24010)
    {
        Register(new SourceWrapper5(new CachedDefinition()));
        Register(new ProviderBinding(new CachedDefinition()));
    }
}
