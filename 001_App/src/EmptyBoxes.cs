/// <summary>
/// Concrete BoxCollection2 with a shared empty Instance and constructors forwarding to the base's
/// empty, single-item and params forms.
/// </summary>
internal class EmptyBoxes : BoxCollection2
{
    public static readonly EmptyBoxes Instance = new EmptyBoxes();

    public EmptyBoxes()
    {
    }

    public EmptyBoxes(ValueEquality item)
        : base(item)
    {
    }

    public EmptyBoxes(params ValueEquality[] items)
        : base(items)
    {
    }
}
