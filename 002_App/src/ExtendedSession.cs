/// <summary>
/// Passes 249 to the base constructor, then sets retry count 1000 and delay 200.
/// </summary>
internal sealed class ExtendedSession : BufferedConfigBase {
    public ExtendedSession() : base(249) {
        SetRetryCount(1000);
        SetDelay(200);
    }
}
