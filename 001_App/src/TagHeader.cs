/// <summary>
/// A string collection header that stores the tag, length, type and flags given at construction. It
/// also has private state: a parsed flag that starts false, and an offset and end that stay null
/// until assigned.
/// </summary>
internal sealed class TagHeader : CollectionBase<string>
{
    private readonly uint _tag;
    private readonly int _length;
    private readonly byte _type;
    private readonly byte _flags;

    private bool IsParsed { get; set; }

    private int? Offset { get; set; }

    private int? End { get; set; }

    public TagHeader(uint tag, int length, byte type, byte flags) : base(ClassRuntime.TagHeader)
    {
        _tag = tag;
        _length = length;
        _type = type;
        _flags = flags;
    }
}
