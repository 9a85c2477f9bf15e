/// <summary>
/// Connection state for an owner that keeps the given frame decoder; payload and header start null.
/// </summary>
internal sealed class ProtocolReader : ConnectionStateBase
{
    private static readonly int[] values;

    protected readonly IFrameDecoder state;

    protected byte[] payload;

    protected SerializedKeyBase header;

    public ProtocolReader(ChannelOwner owner, IFrameDecoder decoder) : base(owner)
    {
        state = decoder;
    }
}
