/// <summary>
/// Wraps a box collection, and the public constructor fills it with an EmptyBoxes built from the
/// given holder.
/// </summary>
internal sealed class ReaderWrapper
	: ValueEquality
{
    private readonly BoxCollection2 boxes;

    private ReaderWrapper(BoxCollection2 collection)
	{
        boxes = collection;
    }

    public ReaderWrapper(CompositeKeyHolder holder)
    {
        boxes = new EmptyBoxes(holder);
    }
}
