/// <summary>
/// Under profile 50070, registers one evaluator and one table accessor, each built on its own new
/// TableSeed.
/// </summary>
internal sealed class DefaultPolicyRegistry : RegistryBase {
    public DefaultPolicyRegistry() : base((ProfileId)50070) {
        exvr((EvaluatorBase)new ExtensionAdapterAlt(new TableSeed(), (ProfileId)50070));
        exvr((TableAccessor)new SourceWrapper11(new TableSeed()));
    }
}
