/// <summary>
/// Keeps one collection, which the private constructor receives directly and the public one builds
/// from an array of entries.
/// </summary>
internal sealed class CompositeKeyHolder : ValueEquality
{
	private readonly BoxCollection2 possibleNext;

	private CompositeKeyHolder(BoxCollection2 items)
	{
		possibleNext = items;
	}

	public CompositeKeyHolder(baa[] entries)
	{
		ValueEquality[] array = entries;
		possibleNext = EmptyBoxes.bwke(array);
	}
}
