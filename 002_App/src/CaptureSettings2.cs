/// <summary>
/// Async host built with code 40, receive timeout 1000, loop time 200.
/// </summary>
internal sealed class CaptureSettings2 : AsyncHost
{
    public byte? m_CurrentByte2;

    public CaptureSettings2()
        : base(40)
    {
        _SetReceiveTimeOut(1000);
        _SetReceiveLoopTime(200);
    }
}
