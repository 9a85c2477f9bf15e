/// <summary>
/// Registry under profile id 21050 that registers a FirstService and a WrappedSource, each with its
/// own AuxProvider.
/// </summary>
internal sealed class ConfiguredRegistryD : RegistryBase
{
    public ConfiguredRegistryD() : base((ProfileId)21050)
    {
        Register(new FirstService(new AuxProvider()));
        Register(new WrappedSource(new AuxProvider()));
    }
}
