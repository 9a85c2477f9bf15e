/// <summary>
/// Loads byte arrays asynchronously, with its timeout set to 1000 at construction.
/// </summary>
internal sealed class ByteArrayCache : AsyncLoader<byte[]>
{
    public ByteArrayCache()
    {
        SetTimeout(1000);
    }
}
