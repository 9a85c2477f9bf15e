internal sealed partial class TimeoutSession2 : BufferedConfigBase {
    public TimeoutSession2.SessionOptions Settings;
    /// <summary>
    /// Passes 221 to the base constructor, then sets retry count 1000 and delay 200.
    /// </summary>
    public TimeoutSession2() : base(221) {
        SetRetryCount(1000);
        SetDelay(200);
    }
}
