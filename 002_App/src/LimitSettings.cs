/// <summary>
/// Buffer, timeout and size limits.
/// </summary>
internal sealed class LimitSettings : OptionsBase4
{
    /// <summary>
    /// Timeouts and the retry delay are in milliseconds, for example 3000 ms, which is three
    /// seconds.
    /// </summary>
    public int MinBufferSize = 1024;
    public int ReadTimeoutMs = 3000;
    public int WriteTimeoutMs = 5000;
    public int RetryDelayMs = 3000;
    public int MaxSize = 10000;

    public LimitSettings()
    {
    }
}
