/// <summary>
/// Plain data record for one frame; Attempts starts at 5, and both flags start false.
/// </summary>
internal sealed class Frame2 : OptionsBase5 {
    public PollingWorker3 Worker;
    public byte[] Payload;
    public bool Sent;
    public bool Acknowledged;
    public byte Attempts = 5;
    public Frame2() {
    }
}
