internal sealed partial class NonceCipher : BlockTransform2, IByteSink5 {
    private readonly NonceCipher.Variant variant;
    private readonly int rounds;
    private ulong state0;
    private ulong state1;
    private ulong state2;
    private ulong state3;
    private ulong state4;
    private readonly byte[] buffer;
    private int bufferPosition;
    private bool finalized;
    public NonceCipher(NonceCipher.Variant variant) {
        // Eight bytes, the width of one ulong state word.
        buffer = new byte[8];
        this.variant = variant;
        // The variant fixes the round count: Full gives 12 and Reduced gives 8. Any other value,
        // such as an integer cast outside the enum, throws before Reset runs.
        switch (variant) {
        case NonceCipher.Variant.Full:
            rounds = 12;
            break;
        case NonceCipher.Variant.Reduced:
            rounds = 8;
            break;
        default:
            throw new System.ArgumentException(StringCache.LookupString(-1644734136));
        }
        // Reset runs last, after variant and rounds are set.
        Reset();
    }
}
