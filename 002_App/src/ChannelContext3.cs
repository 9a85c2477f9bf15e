sealed class ChannelContext3 : IBufferSink2
{
    protected readonly BoundProvider Host;
    protected ProcessorOptions Session;
    protected SignedValue signedValue;

    public ChannelContext3(BoundProvider saSettings)
    {
        Host = saSettings;
    }
}
