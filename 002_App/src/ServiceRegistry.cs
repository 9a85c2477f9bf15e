internal sealed class ServiceRegistry : RegistryBase
{
    public ServiceRegistry() : base((ProfileId)34036)
    {
        // Both components get their own new identifier list, so they share no list state.
        exvr((EvaluatorBase)new Encryptor(new IdentifierList()));
        exvr((TableAccessor)new Compressor(new IdentifierList()));
    }
}
