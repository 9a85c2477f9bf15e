internal sealed class AlgorithmGuard : ValueEquality {
    public AlgorithmGuard(AlgorithmId algorithm) {
        if (algorithm == null) {
            throw new global::System.ArgumentNullException(global::StringResolver2.tec(-1666950871)); //-1666950871
        }
		// Null is rejected first, then any algorithm for which dtyc() is true.
		if (algorithm.dtyc()) {
            throw new global::System.ArgumentOutOfRangeException(global::StringResolver2.tec(-1666950860), global::StringResolver2.tec(-1666950849)); //-1666950860, -1666950849
        }
		this.algorithm = algorithm;
	}
	private readonly AlgorithmId algorithm;
}
