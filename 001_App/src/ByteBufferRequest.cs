/*
 * Byte-array request type built with base code 24, active count 1000 and interval 200.
 */
#nullable disable

internal sealed class ByteBufferRequest : BaseNullable<byte[]> {
  public ByteBufferRequest() : base(24)
  {
    this.SetActiveCount(1000);
    this.SetInterval(200);
  }
}
