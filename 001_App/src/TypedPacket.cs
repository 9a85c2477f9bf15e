/*
 * Builds a CryptoHeader with flag byte.MaxValue, then writes kind into byte 5 of the command
 * buffer before calling dwik.
 */
#nullable disable

internal sealed partial class TypedPacket : CryptoHeader {
  public TypedPacket(Cipher cipher, ActiveKey key, byte code, byte subCode, TypedPacket.PacketKind kind, int size) : base(cipher, key, code, subCode, (CryptoHeader.PacketFlag) byte.MaxValue, size)
  {
    (this as BaseCommand).__nbc7eb44ba82d6c9cde8dbb00()[5] = (byte) kind;
    // dwik runs only after the kind byte has been written.
    this.dwik();
  }
}
