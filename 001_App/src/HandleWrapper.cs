/// <summary>
/// Value-equality wrapper holding the BoxCollection2 passed to its private constructor.
/// </summary>
internal sealed class HandleWrapper : ValueEquality
{
    private readonly BoxCollection2 items;

    private HandleWrapper(BoxCollection2 items)
    {
        this.items = items;
    }
}
