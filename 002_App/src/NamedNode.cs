/// <summary>The metadata path of a Command entry (missing from the tree, written from its callers): the parts of a
/// text split on a separator.</summary>
public sealed class NamedNode
{
    public static readonly NamedNode Empty = new NamedNode(new string[0]);

    private readonly string[] parts;

    private NamedNode(string[] parts)
    {
        this.parts = parts;
    }

    public static NamedNode Parse(string text, char separator)
    {
        return new NamedNode(text.Split(separator));
    }
}
