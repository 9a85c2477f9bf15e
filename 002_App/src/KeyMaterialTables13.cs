/*
 * Holds static key material: a 16-byte base key list, three dictionaries of byte arrays keyed by
 * integer, and a UTF-16 encoder.
 */
using System.Collections.Generic;
using System.Text;

internal static class KeyMaterialTables13
{
    private static readonly List<byte> baseKey;
    private static readonly Dictionary<int, byte[]> firstKeys;
    private static readonly Dictionary<int, byte[]> secondKeys;
    private static readonly Dictionary<int, byte[]> cache;
    private static readonly UnicodeEncoding encoding;

    static KeyMaterialTables13()
    {
        baseKey = new List<byte>(new byte[16]);
        firstKeys = new Dictionary<int, byte[]>();
        secondKeys = new Dictionary<int, byte[]>();
        cache = new Dictionary<int, byte[]>();
        encoding = new UnicodeEncoding();
        // Two ids are seeded in both maps with fresh fixed-length arrays: 360016415 gets 16 bytes
        // in firstKeys and 10 in secondKeys, 196174129 gets 96 and 80, and cache starts empty.
        secondKeys[360016415] = new byte[10];
        firstKeys[196174129] = new byte[96];
        secondKeys[196174129] = new byte[80];
        firstKeys[360016415] = new byte[16];
    }
}
