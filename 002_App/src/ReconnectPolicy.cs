sealed class ReconnectPolicy : BufferedConfigBase
{
    /// <summary>
    /// The values 1000 and 200 meet the rule that the retry count must be larger than the delay.
    /// </summary>
    public ReconnectPolicy() : base(219)
    {
        // This id is 219.
        SetRetryCount(1000);
        SetDelay(200);
    }
}
