using System.Text;
using System.Collections.Generic;

internal static class CipherTable2 {
    /// <summary>
    /// The static constructor runs once, before first use, and fills both tables. cache starts
    /// empty.
    /// </summary>
    static CipherTable2() {
		key = new global::System.Collections.Generic.List<byte>(new byte[16]);
        primary = new global::System.Collections.Generic.Dictionary<int, byte[]>();
		secondary = new global::System.Collections.Generic.Dictionary<int, byte[]>();
		cache = new global::System.Collections.Generic.Dictionary<int, byte[]>();
		// UnicodeEncoding defaults to UTF-16 little-endian.
		encoding = new global::System.Text.UnicodeEncoding();
		// Both tables are keyed by the same id. This secondary entry is 30 bytes and the primary
		// entry is 32.
		secondary[18939415] = new byte[] {199, 178, 229, 77, 4, 249, 35, 241, 197, 243, 34, 167, 96, 56, 28, 159, 100, 221, 87, 195, 125, 176, 102, 115, 21, 173, 103, 84, 76, 113}; //18939415
		primary[18939415] = new byte[] {210, 194, 171, 31, 200, 50, 163, 4, 92, 51, 1, 189, 132, 196, 236, 147, 212, 217, 16, 111, 199, 101, 143, 136, 77, 237, 138, 186, 252, 75, 113, 43}; //18939415
    }
    private static readonly global::System.Collections.Generic.List<byte> key;
    private static readonly global::System.Collections.Generic.Dictionary<int, byte[]> primary;
    private static readonly global::System.Collections.Generic.Dictionary<int, byte[]> secondary;
    private static readonly global::System.Collections.Generic.Dictionary<int, byte[]> cache;
    private static readonly global::System.Text.UnicodeEncoding encoding;
}
