/// <summary>
/// Static store of byte arrays keyed by integer ids, filled once by the static constructor. Here a
/// single id has an array in each of the two tables. The cache dictionary starts empty, and a
/// sixteen-byte key list and a UTF-16 encoding instance are created with them.
/// </summary>
internal static class SecondKeyTables {
    private static readonly System.Collections.Generic.List<byte> key;
    private static readonly System.Collections.Generic.Dictionary<int, byte[]> firstTable;
    private static readonly System.Collections.Generic.Dictionary<int, byte[]> secondTable;
    private static readonly System.Collections.Generic.Dictionary<int, byte[]> cache;
    private static readonly System.Text.UnicodeEncoding encoding;
    static SecondKeyTables() {
        key = new System.Collections.Generic.List<byte>{(byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0};
        firstTable = new System.Collections.Generic.Dictionary<int, byte[]>();
        secondTable = new System.Collections.Generic.Dictionary<int, byte[]>();
        cache = new System.Collections.Generic.Dictionary<int, byte[]>();
        encoding = new System.Text.UnicodeEncoding();
        // The id is a dictionary key, so a second assignment under it would replace this array.
        firstTable[764490628] = new byte[]{50, 140, 130, 30, 73, 215, 21, 120, 107, 198, 59, 232, 199, 41, 148, 16, 107, 178, 233, 219, 202, 30, 190, 160, 164, 235, 48, 215, 61, 56, 70, 143, 74, 19, 223, 107, 62, 157, 234, 194, 121, 219, 246, 156, 9, 244, 164, 222, 207, 14, 150, 17, 185, 113, 9, 86, 13, 15, 2, 189, 44, 172, 89, 232};
        secondTable[764490628] = new byte[]{133, 46, 31, 18, 209, 250, 248, 237, 107, 44, 54, 135, 39, 223, 12, 7, 64, 143, 193, 152, 137, 143, 219, 64, 239, 129, 183, 35, 24, 78, 245, 7, 103, 69, 45, 30, 92, 103, 70, 161, 49, 207, 57, 214, 113, 123, 80, 127, 238, 199, 36, 237};
    }
}
