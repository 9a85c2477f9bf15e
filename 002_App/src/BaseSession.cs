/// <summary>
/// Passes 207 to the base constructor, then sets retry count 1000 and delay 200.
/// </summary>
internal sealed class BaseSession : BufferedConfigBase {
    public BaseSession() : base(207) {
        SetRetryCount(1000);
        SetDelay(200);
    }
}
