/// <summary>
/// Parses an eight-byte record at pos: keeps its first two bytes, then reads a four-byte number at
/// pos + 4 as Offset.
/// </summary>
sealed class RecordHeader8
{
    public readonly byte FirstByte;
    public readonly byte SecondByte;
    public readonly uint Offset;

    public RecordHeader8(ByteSource4 data, uint pos)
    {
        byte[] offsetBytes = ((ByteReader)data).ReadBytes(pos, 8);
        FirstByte = offsetBytes[0];
        SecondByte = offsetBytes[1];
        Offset = (uint)data.ReadNumber(pos + 4, 4, false);
    }
}
