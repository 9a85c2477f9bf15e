/// <summary>
/// Registry for profile 34200. Its constructor registers a ProviderWrapper9 evaluator and an
/// LhwHolder table accessor, each over its own ProviderSource.
/// </summary>
internal sealed class ComponentRegistry2 : RegistryBase {
    public ComponentRegistry2() : base((ProfileId)34200) {
        this.Register((EvaluatorBase)new ProviderWrapper9(new ProviderSource()));
        this.Register((TableAccessor)new LhwHolder(new ProviderSource()));
    }
}
