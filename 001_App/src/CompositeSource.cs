/// <summary>
/// Pairs an inner byte sink with a digest, both stored as given.
/// </summary>
internal sealed class CompositeSource : ByteSink
{
    private readonly ByteSink inner;
    private readonly DigestBase digest;

    internal CompositeSource(ByteSink inner, DigestBase digest)
    {
        this.inner = inner;
        this.digest = digest;
    }
}
