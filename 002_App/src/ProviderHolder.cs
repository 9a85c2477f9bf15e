internal sealed class ProviderHolder
{
    private readonly IConnection connection;

    /// <summary>
    /// A null connection is accepted and stored as is.
    /// </summary>
    public ProviderHolder(IConnection connection)
    {
        this.connection = connection;
    }
}
