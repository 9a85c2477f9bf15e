/// <summary>
/// Buffered config with base value 229, 1000 retries and delay 200.
/// </summary>
internal sealed class Profile229 : BufferedConfigBase
{
    public Profile229() : base(229)
    {
        SetRetryCount(1000);
        SetDelay(200);
    }
}
