/// <summary>
/// Holds a required payload with two algorithm identifiers. Both constructors throw
/// ArgumentNullException for a null payload. Each replaces a missing first identifier with
/// AlgorithmId.Default and keeps a missing second one as null.
/// </summary>
internal sealed class AlgorithmParameters : ValueEquality {
    private readonly TaggedPayload payload;
    private readonly AlgorithmId first;
    private readonly AlgorithmId second;
    [System.Obsolete("Use version taking 'DerInteger' values instead")]
    public AlgorithmParameters(TaggedPayload payload, Org.BouncyCastle.Math.BigInteger first, Org.BouncyCastle.Math.BigInteger second) {
        if (payload == null) {
            throw new System.ArgumentNullException(StringResolver2.Get(-1666477661));
        }
        this.payload = payload;
        // The obsolete overload wraps each non-null BigInteger in a new AlgorithmId, so it stores
        // the same field types as the other constructor.
        this.first = first == null ? AlgorithmId.Default : new AlgorithmId(first);
        this.second = second == null ? null : new AlgorithmId(second);
    }

    public AlgorithmParameters(TaggedPayload payload, AlgorithmId first, AlgorithmId second) {
        if (payload == null) {
            throw new System.ArgumentNullException(StringResolver2.Get(-1666477650));
        }
        this.payload = payload;
        this.first = first ?? AlgorithmId.Default;
        this.second = second;
    }
}
