/// <summary>
/// Holds a boolean flag fixed at construction, alongside a stream field.
/// </summary>
internal sealed class FlagHolder : IInitializable
{
    private readonly bool flag;

    private ChunkedOutputStream stream;

    public FlagHolder(bool flag)
    {
        this.flag = flag;
    }
}
