/// <summary>
/// Holds a reader source for use as a big-integer holder.
/// </summary>
internal sealed class SourceWrapper : IBigIntegerHolder
{
    private readonly ReaderSource Source;

    internal SourceWrapper(ReaderSource source) { Source = source; }
}
