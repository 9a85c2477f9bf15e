/// <summary>
/// A record that holds a tag, a length and a data array, all stored as given with no checks.
/// </summary>
internal sealed class PacketHeader4 : IRecordReader
{
    public byte Tag;
    public uint Length;
    public byte[] Data;

    public PacketHeader4(byte tag, uint length, byte[] data)
    {
        Tag = tag;
        Length = length;
        Data = data;
    }
}
