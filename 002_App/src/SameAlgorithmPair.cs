/// <summary>
/// Pairs two named key references, requiring both to be non-null and their gcjc() values to be
/// equal.
/// </summary>
internal sealed class SameAlgorithmPair : ByteSink {
    private readonly NamedKeyReference first;
    private readonly NamedKeyReference second;
    public SameAlgorithmPair(NamedKeyReference first, NamedKeyReference second) {
        if (first == null) {
            throw new System.ArgumentNullException(StringCache.LookupString(-1644709919));
        }
        this.first = first;
        if (second == null) {
            throw new System.ArgumentNullException(StringCache.LookupString(-1644710118));
        }
        this.second = second;
        // Runs after both fields are set; a mismatch throws ArgumentException, so no pair with
        // differing gcjc() values is ever built.
        if (!first.gcjc().Equals(second.gcjc())) {
            throw new System.ArgumentException(StringCache.LookupString(-1644710129));
        }
    }
}
