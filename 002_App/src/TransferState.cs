/// <summary>
/// Mutable settings and progress for a transfer between two connection handles. Defaults are
/// progress -1, index -1, a 10000 ms timeout, a 1000 ms delay and an empty index list. The private
/// signal starts unset.
/// </summary>
internal sealed class TransferState : OptionsBase2 {
    public ConnectionHandle Source;
    public int Offset;
    public uint Length;
    public ConnectionHandle Target;
    public uint Capacity;
    public int Retries;
    public bool Enabled;
    public ConnectionWaiter Options;
    public float Progress = -1f;
    public int TimeoutMs = 10000;
    public int DelayMs = 1000;
    public int Index = -1;
    public System.Collections.Generic.List<int> Indices = new System.Collections.Generic.List<int>();
    public ConnectionMode Mode;
    private readonly System.Threading.ManualResetEventSlim signal = new System.Threading.ManualResetEventSlim(false);
    public TransferState() {
    }
}
