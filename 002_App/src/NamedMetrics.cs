/// <summary>One log the table editor window MainForm4 offers to choose (missing from the tree, written from its callers): its name.</summary>
internal sealed class NamedMetrics
{
    public readonly string Name;

    public NamedMetrics(string name)
    {
        Name = name;
    }
}
