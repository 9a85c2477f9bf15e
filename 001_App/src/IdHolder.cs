/// <summary>
/// Stores an integer identifier that cannot change after construction.
/// </summary>
internal sealed class IdHolder
{
    protected readonly int identifier;

    public IdHolder(int identifier)
    {
        this.identifier = identifier;
    }
}
