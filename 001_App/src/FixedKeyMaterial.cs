/*
 * Holds key material as a precomputed scalar table, made by decoding a buffer at an offset,
 * parsing a span, or wrapping an existing table.
 */
using System;

internal sealed partial class FixedKeyMaterial : BaseKeyHolder {
    private readonly ScalarTables.PrecomputedTable table;

    public FixedKeyMaterial(byte[] buffer, int offset) : base(false) {
        table = Decode(buffer, offset);
    }

    public FixedKeyMaterial(ReadOnlySpan<byte> data) : base(false) {
        // A span must be exactly KeyLength bytes long; any other length throws ArgumentException.
        if (data.Length != KeyLength) {
            throw new ArgumentException(StringResolver2.Get(-1666548645) + KeyLength.ToString(), StringResolver2.Get(-1666547889));
        }
        table = Parse(data);
    }

    public FixedKeyMaterial(ScalarTables.PrecomputedTable table) : base(false) {
        this.table = table ?? throw new ArgumentNullException(StringResolver2.Get(-1666547952));
    }

    public static readonly int KeyLength = ScalarTables.PublicKeyLength;
}
