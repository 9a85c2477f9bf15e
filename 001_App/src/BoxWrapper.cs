/// <summary>
/// Holds an EmptyBoxes built from an fqd value, or a collection given privately.
/// </summary>
internal sealed class BoxWrapper : ValueEquality
{
    private readonly BoxCollection2 items;

    private BoxWrapper(BoxCollection2 items)
    {
        this.items = items;
    }
    public BoxWrapper(fqd a_0)
    {
        this.items = new EmptyBoxes(a_0);
    }
}
