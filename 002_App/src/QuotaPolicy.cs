sealed class QuotaPolicy : BufferedConfigBase
{
    /// <summary>
    /// This id is 247, with the same retry count and delay as ReconnectPolicy, so it also meets the
    /// rule that the retry count exceeds the delay.
    /// </summary>
    public QuotaPolicy() : base(247)
    {
        SetRetryCount(1000);
        SetDelay(200);
    }
}
