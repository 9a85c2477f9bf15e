/// <summary>
/// Buffered config with base value 201, 1000 retries and delay 200.
/// </summary>
internal sealed class Profile201 : BufferedConfigBase
{
    public Profile201() : base(201)
    {
        SetRetryCount(1000);
        SetDelay(200);
    }
}
