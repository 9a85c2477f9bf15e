/*
 * Pairs two IBufferSink children under a ChannelOwner, built in one of three ways: from a
 * connection whose GetOwner supplies the owner, from an owner alone, or as a copy of another pair.
 */
using System.Collections.Concurrent;

internal sealed class ChildPair : IBufferSink
{
    protected readonly IConnection connection;
    protected readonly ChannelOwner owner;
    protected readonly IBufferSink first;
    protected readonly IBufferSink second;

    internal ChildPair(IConnection connection, IBufferSink first, IBufferSink second)
    {
        this.connection = connection;
        owner = connection.GetOwner();
        this.first = first;
        this.second = second;
    }

    /// <summary>
    /// This path takes children 1 and 2 from the owner and leaves connection null.
    /// </summary>
    public ChildPair(ChannelOwner owner)
    {
        this.owner = owner;
        first = owner.GetChild(1);
        second = owner.GetChild(2);
    }

    /// <summary>
    /// The copy shares the connection and owner references but calls Clone on each sink.
    /// </summary>
    public ChildPair(ChildPair other)
    {
        connection = other.connection;
        owner = other.owner;
        first = other.first.Clone();
        second = other.second.Clone();
    }
}
