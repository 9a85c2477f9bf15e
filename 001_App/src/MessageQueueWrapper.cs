/// <summary>
/// Writer channel that wraps the given byte sink in one target write stream.
/// </summary>
internal sealed class MessageQueueWrapper : ChannelBase3<IWriter>
{
    private readonly TargetWriteStream target;

    public MessageQueueWrapper(ByteSink sink)
    {
        target = new TargetWriteStream(sink);
    }
}
