/*
 * Builds static lookup tables once, in the static constructor: a 16-entry seed list, keys and tags
 * maps filled under the same four integer ids, an empty cache and a UTF-16 encoding.
 */
using System.Collections.Generic;
using System.Text;

internal static class KeyMaterialTables {
    private static readonly List<byte> seed;
    private static readonly Dictionary<int, byte[]> keys;
    private static readonly Dictionary<int, byte[]> tags;
    private static readonly Dictionary<int, byte[]> cache;
    private static readonly UnicodeEncoding encoding;

    static KeyMaterialTables() {
        seed = new List<byte>(new byte[16]);
        keys = new Dictionary<int, byte[]>();
        tags = new Dictionary<int, byte[]>();
        cache = new Dictionary<int, byte[]>();
        encoding = new UnicodeEncoding();
        // Each id gets a 16-byte key, while its tag is 4 or 2 bytes depending on the id.
        keys[1494179449] = new byte[16];
        keys[1041579483] = new byte[16];
        tags[1508960030] = new byte[4];
        tags[1494179449] = new byte[2];
        tags[1041579483] = new byte[4];
        tags[1161882581] = new byte[2];
        keys[1508960030] = new byte[16];
        keys[1161882581] = new byte[16];
    }
}
