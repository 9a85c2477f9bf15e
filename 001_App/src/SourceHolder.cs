/// <summary>
/// Keeps the ServiceHost2 passed to its constructor in a read-only field.
/// </summary>
internal sealed class SourceHolder
{
    private readonly ServiceHost2 host;

    public SourceHolder(ServiceHost2 host)
    {
        this.host = host;
    }
}
