internal sealed class ProviderBase2 : IBufferSink2
{
    protected readonly ProtocolSession provider;
    protected ProcessorOptions state;
    protected NamedKeyReference sink;
    public ProviderBase2(ProtocolSession provider)
    {
        // Only the provider is set here; state and sink stay null until assigned elsewhere.
        this.provider = provider;
    }
}
