/// <summary>
/// Queue host built with code 41, 1000 retries and a delay of 200.
/// </summary>
sealed class ConfiguredQueue : AsyncHost
{
    public ConfiguredQueue() : base(41)
    {
        SetRetryCount(1000);

        SetDelay(200);
    }
}
