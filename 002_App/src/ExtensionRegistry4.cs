/// <summary>
/// Under profile 34405, registers a one-word WordList as the table accessor, then a
/// ProviderAdapter2 over a new ServiceStore.
/// </summary>
internal sealed class ExtensionRegistry4 : RegistryBase {
    public ExtensionRegistry4() : base((ProfileId)34405) {
        WordList list = new WordList();
        list.Words = new uint[]{524990u};
        list.eorc = 1049444u;
        exvr((TableAccessor)list);
        exvr((EvaluatorBase)new ProviderAdapter2(new ServiceStore(), true));
    }
}
