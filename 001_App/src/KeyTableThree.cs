/// <summary>
/// Static store of byte arrays keyed by integer ids, filled once by the static constructor. Two
/// dictionaries hold separate arrays under the same four ids, so each id has an entry in both. The
/// cache dictionary and a UTF-16 encoding instance are created alongside them, and the key list
/// holds sixteen bytes. Entries are assigned by id, so the interleaved order of the assignments
/// does not change the result.
/// </summary>
internal static class KeyTableThree {
    private static readonly System.Collections.Generic.List<byte> key;
    private static readonly System.Collections.Generic.Dictionary<int, byte[]> firstTable;
    private static readonly System.Collections.Generic.Dictionary<int, byte[]> secondTable;
    /// <summary>
    /// Starts empty, and nothing in the static constructor adds to it.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<int, byte[]> cache;
    /// <summary>
    /// UnicodeEncoding with default settings, which is little-endian UTF-16.
    /// </summary>
    private static readonly System.Text.UnicodeEncoding encoding;
    static KeyTableThree() {
        key = new System.Collections.Generic.List<byte>{(byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0, (byte)0};
        firstTable = new System.Collections.Generic.Dictionary<int, byte[]>();
        secondTable = new System.Collections.Generic.Dictionary<int, byte[]>();
        cache = new System.Collections.Generic.Dictionary<int, byte[]>();
        encoding = new System.Text.UnicodeEncoding();
        // Ids are plain dictionary keys, so assigning the same id twice in one table would replace
        // the earlier array.
        secondTable[1862166818] = new byte[]{68, 197, 28, 61};
        secondTable[1482195171] = new byte[]{181, 82, 196, 124};
        firstTable[515749878] = new byte[]{198, 143, 233, 73, 235, 205, 164, 209, 218, 81, 204, 130, 85, 78, 46, 125, 1, 76, 33, 183, 110, 58, 1, 188, 126, 32, 6, 253, 90, 78, 88, 253, 206, 221, 148, 193, 192, 217, 32, 157, 225, 83, 102, 59, 68, 68, 67, 251, 17, 124, 147, 103, 122, 60, 141, 242, 51, 9, 92, 53, 23, 136, 244, 199, 177, 96, 148, 83, 214, 254, 198, 41, 236, 116, 171, 205, 213, 236, 0, 20};
        firstTable[1716461716] = new byte[]{163, 166, 176, 237, 83, 215, 28, 44, 75, 213, 226, 31, 82, 92, 227, 139, 196, 198, 44, 201, 242, 193, 157, 107, 90, 98, 89, 60, 5, 141, 201, 68, 129, 63, 148, 210, 71, 180, 170, 185, 19, 236, 142, 197, 213, 180, 149, 192, 170, 156, 48, 245, 234, 95, 85, 248, 17, 196, 24, 184, 97, 95, 236, 20, 172, 117, 122, 220, 209, 13, 74, 133, 216, 108, 83, 92, 133, 157, 157, 158};
        secondTable[515749878] = new byte[]{170, 179, 97, 213, 251, 219, 219, 60, 2, 205, 4, 125, 158, 148, 23, 51, 85, 177, 87, 42, 55, 20, 205, 16, 97, 207, 144, 86, 186, 227, 99, 86, 156, 149, 112, 73, 24, 127, 192, 245, 209, 182, 121, 4, 53, 118, 172, 3, 224, 6, 145, 175, 148, 200, 25, 103, 172, 132, 120, 228, 202, 120, 174, 73, 164, 84, 128, 64, 252, 121, 255, 231, 43, 57, 222, 206};
        firstTable[1482195171] = new byte[]{150, 229, 21, 178, 22, 142, 66, 128, 245, 167, 67, 91, 111, 123, 91, 122};
        secondTable[1716461716] = new byte[]{226, 236, 179, 119, 99, 117, 14, 41, 192, 78, 144, 168, 189, 28, 211, 97, 68, 128, 35, 176, 183, 38, 135, 201, 110, 148, 93, 112, 193, 91, 68, 249, 210, 206, 207, 57, 137, 244, 251, 160, 49, 244, 143, 177, 106, 26, 38, 173, 86, 22, 97, 115, 213, 155, 152, 200, 200, 173, 32, 145, 190, 119, 86, 196, 181, 11, 212, 126, 201, 126, 47, 142};
        firstTable[1862166818] = new byte[]{209, 230, 224, 255, 78, 155, 251, 92, 239, 82, 86, 252, 108, 147, 55, 230};
    }
}
