/// <summary>
/// Pairs an algorithm identifier with a tagged payload, both readonly, under value equality.
/// </summary>
internal sealed class EventBridge : ValueEquality
{
	private readonly AlgorithmId algorithm;

	private readonly TaggedPayload payload;
}
