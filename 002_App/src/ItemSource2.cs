/// <summary>
/// Source of items read from a stream.
/// </summary>
internal sealed partial class ItemSource2
{
    private ElementCollection _elements;
    private int _count;
    private Stream _stream;
    private static readonly PathSet Log = new PathSet(StringCache.LookupString(-1644694372));
}
