internal sealed class ServerCipherConfig : RegistryBase
{
    /// <summary>
    /// Registers the server-side word pair codec as both evaluator and table accessor.
    /// </summary>
    public ServerCipherConfig() : base(ProfileId.ServerCipher)
    {
        Register((EvaluatorBase)new BufferWrapper(new WordPairCodecB()));
        Register((TableAccessor)new ByteFilterBinder(new WordPairCodecB()));
    }
}
