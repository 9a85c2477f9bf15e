/// <summary>
/// Buffered config with base value 236, 1000 retries and delay 200.
/// </summary>
internal sealed class Profile236 : BufferedConfigBase
{
    public Profile236() : base(236)
    {
        SetRetryCount(1000);
        SetDelay(200);
    }
}
