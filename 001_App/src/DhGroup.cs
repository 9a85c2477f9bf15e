using Org.BouncyCastle.Math;

internal sealed class DhGroup : ValueEquality {
    private readonly int groupId;

    private readonly AlgorithmId firstValue;

    private readonly AlgorithmId secondValue;

    private readonly AlgorithmId thirdValue;

    /// <summary>
    /// groupId is stored unchanged, and each of the three numbers is wrapped in its own
    /// AlgorithmId.
    /// </summary>
    public DhGroup(int groupId, BigInteger first, BigInteger second, BigInteger third) {
        this.groupId = groupId;
        firstValue = new AlgorithmId(first);
        secondValue = new AlgorithmId(second);
        thirdValue = new AlgorithmId(third);
    }
}
