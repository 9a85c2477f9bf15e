internal class ChannelReader : OperationBase, bp
{
    public PacketHandler Handler;

    public BaseSignal Signal;

    private Decryptor decryptor;

    private int offset;

    private fr frame;

    private int length;

    /// <summary>
    /// Starts at the largest uint, so the first sequence number actually received differs from it.
    /// </summary>
    private uint lastSequence = 4294967295u;

    /// <summary>
    /// Passes the fixed kind 54 to the base class together with the caller's value.
    /// </summary>
    public ChannelReader(ushort a) : base(a, (gyb)54)
    {
    }
}
