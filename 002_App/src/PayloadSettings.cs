/// <summary>
/// Stateful byte-array handler with code 33, timeout 1000, loop 200; nullable levels start null.
/// </summary>
internal sealed class PayloadSettings : StatefulHandler<byte[]>
{
    public byte level;
    public byte? minLevel;
    public byte? maxLevel;

    public PayloadSettings()
        : base(33)
    {
        _SetReceiveTimeOut(1000);
        _SetReceiveLoopTime(200);
    }
}
