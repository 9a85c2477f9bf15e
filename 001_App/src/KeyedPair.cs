/// <summary>
/// Stream filter holding a descriptor and connection options, both stored as given without checks.
/// </summary>
internal sealed class KeyedPair : StreamFilterBase
{
    private readonly Descriptor3 descriptor;
    private readonly ConnectionOptions options;

    internal KeyedPair(Descriptor3 descriptor, ConnectionOptions options)
    {
        this.descriptor = descriptor;
        this.options = options;
    }
}
