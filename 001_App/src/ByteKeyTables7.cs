/*
 * Static tables of byte arrays keyed by int, filled by the static constructor, which runs once
 * before the type is first used. It registers one key with a 32-byte entry in firstTable and a
 * 24-byte entry in secondTable. thirdTable starts empty, and seed holds 16 bytes alongside a
 * UTF-16 encoding instance.
 */
using System.Collections.Generic;
using System.Text;

internal static partial class ByteKeyTables7
{
    private static readonly System.Collections.Generic.List<byte> seed =
        new System.Collections.Generic.List<byte>(new byte[16]);

    private static readonly System.Collections.Generic.Dictionary<int, byte[]> firstTable =
        new System.Collections.Generic.Dictionary<int, byte[]>();

    private static readonly System.Collections.Generic.Dictionary<int, byte[]> secondTable =
        new System.Collections.Generic.Dictionary<int, byte[]>();

    private static readonly System.Collections.Generic.Dictionary<int, byte[]> thirdTable =
        new System.Collections.Generic.Dictionary<int, byte[]>();

    private static readonly System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();

    static ByteKeyTables7()
    {
        secondTable[1210296733] = new byte[24];
        firstTable[1210296733] = new byte[32];
    }
}
