internal sealed class ClientCipherSuite : RegistryBase
{
    /// <summary>
    /// Registers the client-side word pair codec as both evaluator and table accessor.
    /// </summary>
    public ClientCipherSuite() : base(ProfileId.ClientCipher)
    {
        Register((EvaluatorBase)new BufferWrapper(new WordPairCodec()));
        Register((TableAccessor)new ByteFilterBinder(new WordPairCodec()));
    }
}
