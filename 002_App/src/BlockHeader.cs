/// <summary>
/// Parses a 36-byte header at the given offset. The first six bytes become single-byte fields, and
/// three unsigned 32-bit integers are read at offsets 8, 12 and 16. Four floats follow at 20 to 32.
/// When the protection mode counts as encrypted, those sixteen float bytes are first decrypted
/// through the supplied context and read from a wrapper built with the source's byte order.
/// Otherwise they are read straight from the source.
/// </summary>
internal sealed class BlockHeader {
    public readonly byte MajorVersion;
    public readonly byte MinorVersion;
    public readonly BlockKind Kind;
    public readonly ProtectionMode Mode;
    public readonly ValueFormat FirstFormat;
    public readonly ValueFormat SecondFormat;
    public readonly uint Value1;
    public readonly uint Value2;
    public readonly uint Value3;
    public readonly float BoundsA;
    public readonly float BoundsB;
    public readonly float BoundsC;
    public readonly float BoundsD;
    public BlockHeader(ByteSource4 source, uint offset, Context3 context) {
        byte[] header = ((ByteReader)source).ReadBytes(offset, 36);
        MajorVersion = header[0];
        MinorVersion = header[1];
        Kind = (BlockKind)header[2];
        Mode = (ProtectionMode)header[3];
        FirstFormat = (ValueFormat)header[4];
        SecondFormat = (ValueFormat)header[5];
        // Fields resume at offset + 8, so header bytes 6 and 7 are never read; the width 4 and the
        // false flag are passed through unchanged to ReadInteger.
        Value1 = (uint)source.ReadInteger(offset + 8u, 4, false);
        Value2 = (uint)source.ReadInteger(offset + 12u, 4, false);
        Value3 = (uint)source.ReadInteger(offset + 16u, 4, false);
        KeyedBlock2 block;
        // An encrypted header cannot be read without a context, so a null context is rejected
        // before any float is touched; an unencrypted header accepts null.
        bool missingContext = ProtectionModes.IsEncrypted(Mode) && context == null;
        if (missingContext) {
            throw new System.ArgumentNullException();
        }
        bool encrypted = ProtectionModes.IsEncrypted(Mode);
        if (encrypted) {
            byte[] raw = ((ByteReader)source).ReadBytes(offset + 20u, 16);
            byte[] decrypted = context.Decrypt(offset + 20u, raw, 4);
            // The wrapper's base position is 0, so the floats are read at 0, 4, 8 and 12 of the
            // decrypted bytes, not at the file offsets used in the plain branch.
            block = new KeyedBlock2(0L, decrypted, source.GetByteOrder());
            BoundsA = block.ReadSingle(0L);
            BoundsB = block.ReadSingle(4L);
            BoundsC = block.ReadSingle(8L);
            BoundsD = block.ReadSingle(12L);
        } else {
            BoundsA = source.ReadSingle(offset + 20u);
            BoundsB = source.ReadSingle(offset + 24u);
            BoundsC = source.ReadSingle(offset + 28u);
            BoundsD = source.ReadSingle(offset + 32u);
        }
    }
}
