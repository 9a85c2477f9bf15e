using System.Collections.Generic;
using System.Text;

internal static class SignatureTable2 {
    static SignatureTable2() {
		key = new global::System.Collections.Generic.List<byte>(new byte[16]);
        primary = new global::System.Collections.Generic.Dictionary<int, byte[]>();
		secondary = new global::System.Collections.Generic.Dictionary<int, byte[]>();
		cache = new global::System.Collections.Generic.Dictionary<int, byte[]>();
		encoding = new global::System.Text.UnicodeEncoding();
		// One id with entries in both tables: secondary holds 98 bytes and primary holds 112. The
		// static constructor fills them once, before first use.
		secondary[1732895490] = new byte[] { 187, 1, 186, 83, 10, 59, 160, 64, 138, 219, 214, 153, 202, 18, 10, 165, 161, 30, 200, 136, 148, 17, 187, 198, 16, 56, 82, 153, 65, 24, 190, 37, 226, 143, 38, 127, 156, 195, 151, 41, 41, 40, 61, 198, 170, 78, 127, 76, 3, 103, 219, 64, 33, 57, 50, 157, 110, 157, 204, 70, 73, 235, 93, 255, 11, 41, 181, 137, 180, 233, 137, 252, 0, 19, 115, 139, 9, 210, 165, 134, 149, 54, 235, 151, 229, 70, 51, 167, 147, 71, 78, 46, 84, 74, 38, 46, 241, 28 }; //1732895490
        primary[1732895490] = new byte[] { 0, 227, 0, 35, 206, 126, 208, 65, 54, 70, 30, 9, 170, 112, 45, 174, 78, 42, 128, 176, 81, 134, 132, 134, 15, 182, 226, 201, 186, 31, 180, 133, 20, 190, 225, 167, 216, 17, 29, 123, 7, 193, 233, 25, 19, 49, 123, 123, 42, 17, 9, 85, 111, 178, 154, 170, 46, 76, 193, 24, 67, 77, 240, 155, 4, 79, 42, 161, 49, 67, 177, 252, 195, 57, 201, 3, 218, 85, 255, 221, 167, 109, 255, 111, 42, 244, 156, 129, 56, 200, 188, 146, 4, 160, 75, 109, 212, 40, 30, 123, 13, 121, 141, 32, 140, 184, 13, 183, 47, 47, 230, 5 }; //1732895490
    }
    private static readonly global::System.Collections.Generic.List<byte> key;
    private static readonly global::System.Collections.Generic.Dictionary<int, byte[]> primary;
    private static readonly global::System.Collections.Generic.Dictionary<int, byte[]> secondary;
    private static readonly global::System.Collections.Generic.Dictionary<int, byte[]> cache;
    private static readonly global::System.Text.UnicodeEncoding encoding;
}
