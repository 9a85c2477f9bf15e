/// <summary>
/// Wraps a byte sink in a target write stream that is created once at construction.
/// </summary>
internal sealed class Wrapper2 : WrapperBase
{
    private readonly TargetWriteStream stream;

    internal Wrapper2(ByteSink sink)
    {
        stream = new TargetWriteStream(sink);
    }
}
