/*
 * Static tables of byte arrays keyed by int, filled by the static constructor before first use.
 * One key gets an 80-byte entry in firstTable and a 76-byte entry in secondTable. thirdTable stays
 * empty, and a 16-byte seed list and a UTF-16 encoding sit beside them.
 */
using System.Collections.Generic;
using System.Text;

internal static class FirstKeyTables
{
    private static readonly List<byte> seed =
                new List<byte>(new byte[16]);

    private static readonly Dictionary<int, byte[]> firstTable = new Dictionary<int, byte[]>();

    private static readonly Dictionary<int, byte[]> secondTable = new Dictionary<int, byte[]>();

    private static readonly Dictionary<int, byte[]> thirdTable = new Dictionary<int, byte[]>();

    private static readonly UnicodeEncoding encoding = new UnicodeEncoding();

    static FirstKeyTables()
    {
        firstTable[1810786465] = new byte[80];
        secondTable[1810786465] = new byte[76];
    }
}
