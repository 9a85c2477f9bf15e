/// <summary>
/// One table of a strike schedule (missing from the tree, written from its callers): the name it is
/// listed under and the configuration table it stands for.
/// </summary>
internal sealed class Attribute2
{
    public readonly string Name;
    public readonly ResourceTable Table;

    public Attribute2(string name, ResourceTable table)
    {
        Name = name;
        Table = table;
    }

    public override string ToString()
    {
        return Name;
    }
}
