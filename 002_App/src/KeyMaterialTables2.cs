/*
 * Keeps static tables for key material: a 16-byte salt list, dictionaries of keys, vectors and
 * derived keys indexed by int ids, and a UTF-16 encoder. The static constructor sets all of them
 * up once.
 */
using System.Collections.Generic;
using System.Text;

internal static class KeyMaterialTables2
{
    private static readonly List<byte> Salt;

    private static readonly Dictionary<int, byte[]> Keys;

    private static readonly Dictionary<int, byte[]> Vectors;

    private static readonly Dictionary<int, byte[]> DerivedKeys;

    private static readonly UnicodeEncoding TextEncoding;

    static KeyMaterialTables2()
    {
        Salt = new List<byte>(new byte[16]);
        Keys = new Dictionary<int, byte[]>();
        Vectors = new Dictionary<int, byte[]>();
        DerivedKeys = new Dictionary<int, byte[]>();
        TextEncoding = new UnicodeEncoding();
        // Each id gets a vector and a key of fixed lengths: 16 and 32 bytes for the first id, 8
        // and 16 for the second. DerivedKeys starts empty.
        Vectors[2053346939] = new byte[16];
        Keys[2053346939] = new byte[32];
        Vectors[1308023618] = new byte[8];
        Keys[1308023618] = new byte[16];
    }
}
