/// <summary>
/// Registers the processor evaluator and table accessor.
/// </summary>
internal sealed class ProviderSetup3 : RegistryBase
{
    /// <summary>
    /// The evaluator and the adapter each get their own definition instance, not a shared one.
    /// </summary>
    public ProviderSetup3() : base(ProfileId.Profile50020)
    {
        Register(new ProcessorEvaluator(new ProcessorDefinition(), false));
        Register(new ProcessorAdapter(new ProcessorDefinition()));
    }
}
