/*
 * Byte-array payload with options and a descriptor, built with base code 54, active count 1000 and
 * interval 200.
 */
#nullable disable

internal sealed class BinaryPayload : BaseNullable<byte[]> {
  public byte[] Data;
  public ChunkOwner Options;
  public BinaryDescriptor Descriptor;

  public BinaryPayload() : base(54)
  {
    this.SetActiveCount(1000);
    this.SetInterval(200);
  }
}
