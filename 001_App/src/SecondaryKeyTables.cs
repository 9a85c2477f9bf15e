/*
 * Builds static tables once, in the static constructor: a 16-entry seed list, a keys map with
 * 32-byte entries and a vectors map with 24-byte entries under the same two integer ids, an empty
 * cache and a UTF-16 encoding.
 */
using System.Collections.Generic;
using System.Text;

internal static partial class SecondaryKeyTables {
    private static readonly List<byte> seed;
    private static readonly Dictionary<int, byte[]> keys;
    private static readonly Dictionary<int, byte[]> vectors;
    private static readonly Dictionary<int, byte[]> cache;
    private static readonly UnicodeEncoding encoding;

    static SecondaryKeyTables() {
        seed = new List<byte>(new byte[16]);
        keys = new Dictionary<int, byte[]>();
        vectors = new Dictionary<int, byte[]>();
        cache = new Dictionary<int, byte[]>();
        encoding = new UnicodeEncoding();
        keys[2000332375] = new byte[32];
        vectors[1155923091] = new byte[24];
        vectors[2000332375] = new byte[24];
        keys[1155923091] = new byte[32];
    }
}
