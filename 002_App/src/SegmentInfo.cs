/// <summary>
/// Value type that describes a segment by a uint start, a string name and a uint size.
/// </summary>
internal struct SegmentInfo
{
    public uint Start;
    public string Name;
    public uint Size;
}
