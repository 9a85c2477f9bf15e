/// <summary>
/// Byte sink holding an inner sink and a random source; the constructor rejects null for either
/// one.
/// </summary>
internal sealed class ChainedOperator : ByteSink {
    private readonly ByteSink inner;
    private readonly EntropyRandom random;
    public ChainedOperator(ByteSink inner, EntropyRandom random) {
        if (inner == null) {
            throw new System.ArgumentNullException(StringCache.LookupString(-1644711687));
        }
        this.inner = inner;
        // Checked only after inner is stored, so when both arguments are null the inner check
        // throws first.
        if (random == null) {
            throw new System.ArgumentNullException(StringCache.LookupString(-1644711694));
        }
        this.random = random;
    }
}
