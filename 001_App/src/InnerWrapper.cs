/// <summary>
/// A LogFilter that holds a read-only reference to another LogFilter.
/// </summary>
internal sealed class InnerWrapper : LogFilter
{
    public readonly LogFilter Inner;

    public InnerWrapper(LogFilter inner)
    {
        Inner = inner;
    }
}
