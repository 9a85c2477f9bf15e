internal sealed partial class DigestState2 : HashBase {
    private int state0;
    private int state1;
    private int state2;
    private int state3;
    private int state4;
    private int state5;
    private int state6;
    private int state7;
    private int state8;
    private int state9;
    private int wordOffset;
    public DigestState2() {
        // The default constructor runs Reset, while the copying constructor passes other to the
        // base and takes its state through CopyState.
        Reset();
    }
    /// <summary>
    /// This is allocated by its initializer before either constructor body runs, even though it is
    /// declared after the first constructor.
    /// </summary>
    private int[] words = new int[16];
    public DigestState2(DigestState2 other) : base(other) {
        CopyState(other);
    }
}
