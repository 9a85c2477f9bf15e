/// <summary>
/// Holds static 128-bit and 256-bit byte shuffle masks for a digest engine. They are built once,
/// when the type's static fields are initialized, and are shared by every instance.
/// </summary>
internal class SimdShuffleTables : DigestEngine {
    private static readonly System.Runtime.Intrinsics.Vector128<byte> Rotate16Mask = System.Runtime.Intrinsics.Vector128.Create((byte)2, (byte)3, (byte)0, (byte)1, (byte)6, (byte)7, (byte)4, (byte)5, (byte)10, (byte)11, (byte)8, (byte)9, (byte)14, (byte)15, (byte)12, (byte)13);

    private static readonly System.Runtime.Intrinsics.Vector128<byte> Rotate8Mask = System.Runtime.Intrinsics.Vector128.Create((byte)3, (byte)0, (byte)1, (byte)2, (byte)7, (byte)4, (byte)5, (byte)6, (byte)11, (byte)8, (byte)9, (byte)10, (byte)15, (byte)12, (byte)13, (byte)14);

    /// <summary>
    /// Each 256-bit mask is the matching 16-byte mask repeated in both halves. This fits AVX2 byte
    /// shuffles, which permute within each 128-bit lane separately.
    /// </summary>
    private static readonly System.Runtime.Intrinsics.Vector256<byte> Rotate16Mask256 = System.Runtime.Intrinsics.Vector256.Create(SimdShuffleTables.Rotate16Mask, SimdShuffleTables.Rotate16Mask);

    private static readonly System.Runtime.Intrinsics.Vector256<byte> Rotate8Mask256 = System.Runtime.Intrinsics.Vector256.Create(SimdShuffleTables.Rotate8Mask, SimdShuffleTables.Rotate8Mask);
}
