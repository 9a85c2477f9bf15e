using System.Collections.Generic;
using System.Text;

/// <summary>
/// Static key tables keyed by integer id; every table starts as zero-filled buffers of fixed
/// length.
/// </summary>
static partial class KeyTables2 {

    static readonly List<byte> keyBytes;
    static readonly Dictionary<int, byte[]> firstTable;
    static readonly Dictionary<int, byte[]> secondTable;
    static readonly Dictionary<int, byte[]> thirdTable;
    static readonly UnicodeEncoding encoding;

    static KeyTables2() {
        // The 16-byte key list starts as all zeros.
        keyBytes = new List<byte>(new byte[16]);
        firstTable = new Dictionary<int, byte[]>();
        secondTable = new Dictionary<int, byte[]>();
        thirdTable = new Dictionary<int, byte[]>();
        encoding = new UnicodeEncoding();
        // firstTable and secondTable are filled with the same six ids. Lengths differ per table,
        // for example 48 against 42 bytes for id 1108663463.
        firstTable[1108663463] = new byte[48];
        secondTable[380165428] = new byte[88];
        secondTable[527501023] = new byte[36];
        secondTable[1108663463] = new byte[42];
        secondTable[1422425798] = new byte[78];
        firstTable[527501023] = new byte[48];
        secondTable[1172987434] = new byte[40];
        firstTable[1422425798] = new byte[80];
        firstTable[380165428] = new byte[96];
        secondTable[301671436] = new byte[42];
        firstTable[301671436] = new byte[48];
        firstTable[1172987434] = new byte[48];
    }
}
