/// <summary>One log the table editor window MainForm4 offers to choose (missing from the tree, written from its callers): its name and its table of values.</summary>
internal sealed class NamedMetrics
{
    public readonly string Name;
    public readonly Matrix2<object, object> Data;

    public NamedMetrics(string name, Matrix2<object, object> data)
    {
        Name = name;
        Data = data;
    }
}
