/// <summary>
/// Passes 18 to its base and sets a timeout of 1000 and a delay of 200.
/// </summary>
internal sealed class BufferedMessage : GenericStateBase<byte[]>
{
    public uint Timestamp;
    public byte Kind;
    public ushort Sequence;

    public BufferedMessage() : base(18)
    {
        SetTimeout(1000);
        SetDelay(200);
    }
}
