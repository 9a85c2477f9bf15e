/// <summary>
/// Passes profile 50100 to the base, then hands exvr a SourceWrapper5 and a ProcessorAdapter, each
/// built on fresh Credentials.
/// </summary>
internal sealed class ServerSetup : RegistryBase
{
    public ServerSetup() : base((ProfileId)50100)
    {
        exvr(new SourceWrapper5(new Credentials()));
        exvr(new ProcessorAdapter(new Credentials()));
    }
}
