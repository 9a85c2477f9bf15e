/// <summary>
/// ConfigSource subclass implementing IIndexMapBuilder and IReadyCheck, with a nested ByteReader2
/// holder.
/// </summary>
internal sealed class ContextCarrier :
    ConfigSource,
    IIndexMapBuilder,
    IReadyCheck
{
    private sealed class ContextHolder
    {
        public ByteReader2 reader;
    }
}
