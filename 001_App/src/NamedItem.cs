/// <summary>
/// Pairs a name that can be changed with an integer value fixed at construction.
/// </summary>
internal sealed class NamedItem : kit
{
    private string name;

    private readonly int value;

    public NamedItem(string name, int value)
    {
        this.value = value;
        this.name = name;
    }
}
