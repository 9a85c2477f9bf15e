/// <summary>
/// Registers the byte filter evaluator and table accessor.
/// </summary>
internal sealed class TimedProviderSetup : RegistryBase
{
    /// <summary>
    /// Each registration receives a separate filter set instance.
    /// </summary>
    public TimedProviderSetup() : base(ProfileId.Profile34070)
    {
        Register(new ConfigHolder4(new ByteFilterSet()));
        Register(new ExtensionAdapter(new ByteFilterSet()));
    }
}
