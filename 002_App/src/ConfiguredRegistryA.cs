/// <summary>
/// Registry under profile id 50021 that registers a CoreEvaluator and a ProcessorAdapter, each with
/// its own new CoreProvider.
/// </summary>
internal sealed class ConfiguredRegistryA : RegistryBase
{
    public ConfiguredRegistryA() : base((ProfileId)50021)
    {
        Register(new CoreEvaluator(new CoreProvider(), false));
        Register(new ProcessorAdapter(new CoreProvider()));
    }
}
