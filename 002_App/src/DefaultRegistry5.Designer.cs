internal sealed class DefaultRegistry5 : RegistryBase {
    public DefaultRegistry5() : base((ProfileId)22010) {
        exvr((EvaluatorBase)new RuleItemA(new kaj()));
        exvr((TableAccessor)new ProviderWrapper11(new kaj()));
    }
}
