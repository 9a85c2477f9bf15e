/// <summary>
/// Registry under profile id 34078 that registers a ConfigHolder4 and an ExtensionAdapter, each
/// with a separate LookupHolder.
/// </summary>
internal sealed class ConfiguredRegistryC : RegistryBase
{
    public ConfiguredRegistryC() : base((ProfileId)34078)
    {
        Register(new ConfigHolder4(new LookupHolder()));
        Register(new ExtensionAdapter(new LookupHolder()));
    }
}
