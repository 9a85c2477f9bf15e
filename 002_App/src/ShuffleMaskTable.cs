/*
 * Keeps two byte-shuffle masks for 128-bit vectors; selecting bytes 2,3,0,1 or 3,0,1,2 in each
 * 32-bit lane rotates that lane by 16 or by 8 bits.
 */
using System.IO;
using System.IO.Compression;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

internal sealed class ShuffleMaskTable : DigestEngine
{
    private static readonly Vector128<byte> rotate16Mask = Vector128.Create((byte)2, 3, 0, 1, 6, 7, 4, 5, 10, 11, 8, 9, 14, 15, 12, 13);
    private static readonly Vector128<byte> rotate8Mask = Vector128.Create((byte)3, 0, 1, 2, 7, 4, 5, 6, 11, 8, 9, 10, 15, 12, 13, 14);
}
