/// <summary>
/// Pairs a handler with a list; both properties can be reassigned after construction.
/// </summary>
internal sealed class CompositeKey2
{
    public CompositeKey2(INamedResource a, System.Collections.Generic.IList<ActionItem> b)
    {
        BasicCategory = a;
        ImageList = b;
    }

    public INamedResource BasicCategory { get; set; }

    public System.Collections.Generic.IList<ActionItem> ImageList { get; set; }

    // returns a string representation of the object
    public override string ToString()
    {
        string output = BasicCategory.ToString();

        return output;
    }
}
