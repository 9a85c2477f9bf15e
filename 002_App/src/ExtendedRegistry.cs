/// <summary>
/// Under profile 50028, registers an evaluator and a table accessor, each over its own new
/// WordBlock.
/// </summary>
internal sealed class ExtendedRegistry : RegistryBase {
    public ExtendedRegistry() : base((ProfileId)50028) {
        exvr((EvaluatorBase)new CipherPart(new WordBlock()));
        exvr((TableAccessor)new ProcessorAdapter(new WordBlock()));
    }
}
