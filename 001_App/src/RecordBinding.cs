/// <summary>
/// Holds a primary part, a collection of items and a count as readonly fields.
/// </summary>
internal sealed class RecordBinding : ValueEquality
{
	private readonly Primary primary;

	private readonly BoxCollection2 items;

	private readonly int count;
}
