/// <summary>
/// Reads a 14-byte header at a pointer: 4-byte integers at offsets 0, 4 and 8 hold item count, item
/// size and first item pointer, and bytes 12 and 13 are stored separately.
/// </summary>
internal sealed class SectionHeader
{
  public readonly byte reserved1;
  public readonly byte reserved2;
  public readonly uint item_count;
  public readonly uint item_size;
  public readonly uint first_item_ptr;

  public SectionHeader(ByteSource4 archive, uint pointer)
  {
    var buff = ((ByteReader)archive).PeekBytes((long)pointer, 14);
    reserved1 = buff[12];
    reserved2 = buff[13];
    item_count = (uint)archive.ReadInteger((long)pointer, 4, false);
    item_size = (uint)archive.ReadInteger((long)(pointer + 4u), 4, false);
    first_item_ptr = (uint)archive.ReadInteger((long)(pointer + 8u), 4, false);
  }
}
