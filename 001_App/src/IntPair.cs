/// <summary>
/// Two ints, set only by the constructor.
/// </summary>
internal sealed class IntPair {
	internal IntPair(int first, int second) {
		this.first = first;
		this.second = second;
	}
	private readonly int first;
	private readonly int second;
}
