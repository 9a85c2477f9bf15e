internal sealed class ChannelBinding
    : IdentifiedObject
{
    private readonly tuf channel;
    private readonly jwb client;

    /// <summary>
    /// Both sources are required, and either one being null throws ArgumentNullException.
    /// </summary>
    public ChannelBinding(tuf channelSource, jwb clientSource)
    {
        channel =
            channelSource ??
            throw new System.ArgumentNullException(nameof(channelSource));

        client =
        clientSource ??
        throw new System.ArgumentNullException(nameof(clientSource));
    }
}
