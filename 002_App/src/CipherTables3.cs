using System.Collections.Generic;
using System.Text;

internal static class CipherTables3
{
    private static readonly List<byte> seed;

    private static readonly Dictionary<int, byte[]> keyTable;

    private static readonly Dictionary<int, byte[]> valueTable;

    private static readonly Dictionary<int, byte[]> extraTable;

    private static readonly UnicodeEncoding textEncoding;

    static CipherTables3()
    {
        // The seed starts as 16 zero bytes in a list that can grow.
        seed =
            new List<byte>(new byte[16]);

        keyTable = new Dictionary<int, byte[]>();

        valueTable = new Dictionary<int, byte[]>();

        extraTable = new Dictionary<int, byte[]>();

        textEncoding =
            new UnicodeEncoding();

        // Each key goes into both keyTable and valueTable. keyTable entries are always 16 bytes,
        // while valueTable entries differ in length (0, 6 or 10). Code reading valueTable must
        // therefore accept an empty array.
        valueTable.Add(1042916492, System.Array.Empty<byte>());
        keyTable.Add(1042916492, new byte[16]);
        keyTable.Add(1812347713, new byte[16]);
        valueTable.Add(722479773, new byte[10]);
        keyTable.Add(1029072533, new byte[16]);
        valueTable.Add(1029072533, System.Array.Empty<byte>());
        keyTable.Add(722479773, new byte[16]);
        valueTable.Add(1812347713, new byte[6]);
    }
}
