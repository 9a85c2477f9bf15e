using System.Text;
using System.Collections.Generic;

internal static class HashTable2 {
    /// <summary>
    /// The static constructor runs once, before first use. Each id has entries in both primary and
    /// secondary; primary entries are 32 bytes and secondary entries 18. cache starts empty.
    /// </summary>
    static HashTable2() {
		key = new global::System.Collections.Generic.List<byte>(new byte[16]);
        primary = new global::System.Collections.Generic.Dictionary<int, byte[]>();
		secondary = new global::System.Collections.Generic.Dictionary<int, byte[]>();
		cache = new global::System.Collections.Generic.Dictionary<int, byte[]>();
		encoding = new global::System.Text.UnicodeEncoding();
		secondary[2012478690] = new byte[] { 127, 205, 48, 170, 83, 239, 102, 116, 98, 152, 52, 79, 210, 183, 46, 225, 130, 166 }; //2012478690
        secondary[807505947] = new byte[] { 94, 47, 80, 47, 189, 129, 159, 52, 132, 239, 128, 183, 50, 65, 252, 112, 253, 41 }; //807505947
        primary[807505947] = new byte[] { 0, 199, 254, 182, 111, 37, 85, 35, 186, 59, 60, 172, 144, 62, 168, 164, 96, 190, 236, 245, 91, 188, 28, 47, 63, 64, 190, 233, 215, 228, 13, 155 }; //807505947
        primary[2012478690] = new byte[] { 103, 47, 157, 72, 209, 190, 187, 149, 134, 176, 58, 249, 152, 205, 146, 169, 203, 66, 200, 173, 140, 237, 111, 246, 33, 11, 40, 55, 175, 165, 43, 79 }; //2012478690
    }
    private static readonly global::System.Collections.Generic.List<byte> key;
    private static readonly global::System.Collections.Generic.Dictionary<int, byte[]> primary;
    private static readonly global::System.Collections.Generic.Dictionary<int, byte[]> secondary;
    private static readonly global::System.Collections.Generic.Dictionary<int, byte[]> cache;
    private static readonly global::System.Text.UnicodeEncoding encoding;
}
