/// <summary>
/// Static store of byte arrays keyed by integer ids, filled once by the static constructor. Two
/// dictionaries each hold an array under the same three ids. The cache dictionary starts empty and
/// a UTF-16 encoding instance is created with them.
/// </summary>
internal static class KeyTables23 {
    private static readonly System.Collections.Generic.List<byte> key;
    private static readonly System.Collections.Generic.Dictionary<int, byte[]> firstTable;
    private static readonly System.Collections.Generic.Dictionary<int, byte[]> secondTable;
    private static readonly System.Collections.Generic.Dictionary<int, byte[]> cache;
    private static readonly System.Text.UnicodeEncoding encoding;
    /// <summary>
    /// The key list holds sixteen bytes. Because each assignment targets a table and an id, the
    /// mixed order of the statements below does not matter.
    /// </summary>
    static KeyTables23() {
        key = new System.Collections.Generic.List<byte>{(byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0};
        firstTable = new System.Collections.Generic.Dictionary<int, byte[]>();
        secondTable = new System.Collections.Generic.Dictionary<int, byte[]>();
        cache = new System.Collections.Generic.Dictionary<int, byte[]>();
        encoding = new System.Text.UnicodeEncoding();
        // An id written twice into the same table would keep only the later array.
        secondTable[1191373505] = new byte[]{244, 140, 162, 59, 145, 41, 158, 130, 217, 254};
        firstTable[1882024430] = new byte[]{24, 130, 84, 36, 191, 146, 53, 38, 224, 76, 72, 192, 11, 103, 192, 199, 162, 39, 0, 15, 37, 133, 121, 160, 159, 150, 60, 70, 124, 124, 244, 202};
        secondTable[1882024430] = new byte[]{228, 114, 59, 129, 33, 203, 69, 111, 162, 243, 129, 84, 181, 169, 205, 83, 84, 254, 60, 251, 39, 196, 23, 181, 161, 53, 54, 13};
        firstTable[1191373505] = new byte[]{234, 200, 24, 80, 157, 37, 168, 139, 188, 219, 79, 26, 82, 183, 125, 227};
        secondTable[1985662033] = new byte[]{60, 183, 202, 1, 174, 8, 254, 23, 205, 48, 47, 83, 38, 142, 226, 217, 15, 162, 123, 127, 7, 230, 124, 214, 115, 30, 112, 10};
        firstTable[1985662033] = new byte[]{76, 219, 251, 64, 22, 251, 105, 192, 169, 172, 185, 206, 241, 53, 72, 86, 108, 63, 95, 123, 64, 140, 115, 155, 128, 155, 253, 156, 167, 255, 195, 191};
    }
}
