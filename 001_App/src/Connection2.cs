/// <summary>
/// Groups a value, an optional tag and two box collections in readonly fields.
/// </summary>
internal sealed class Connection2 : ValueEquality
{
	private readonly ValueHolder10 value;

	private readonly OptionalTag tag;

	private readonly BoxCollection2 firstBoxes;

	private readonly BoxCollection2 secondBoxes;
}
