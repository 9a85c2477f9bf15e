/// <summary>
/// Holds a BoxCollection2 of ValueEquality items; the public constructors wrap one or several
/// FunctionWrapper values in an EmptyBoxes collection, while the private one takes a ready
/// collection.
/// </summary>
internal sealed class CompositeBox2 : ValueEquality
{
    private readonly BoxCollection2 boxes;

    private CompositeBox2(BoxCollection2 boxes)
    {
        this.boxes = boxes;
    }

    public CompositeBox2(FunctionWrapper function)
    {
        this.boxes = new EmptyBoxes((ValueEquality)function);
    }

    public CompositeBox2(params FunctionWrapper[] functions)
    {
        ValueEquality[] items = functions;
        this.boxes = new EmptyBoxes(items);
    }
}
