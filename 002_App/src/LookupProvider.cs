/// <summary>
/// Stores the HostContext2 passed to its constructor in a read-only field.
/// </summary>
internal sealed class LookupProvider
{
    readonly HostContext2 hostContext;

    internal LookupProvider(HostContext2 host)
    {
        hostContext = host;
    }
}
