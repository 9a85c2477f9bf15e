using System.Collections.Generic;

internal static class KeyTable10 {
    /// <summary>
    /// Sixteen zero bytes held as a growable list.
    /// </summary>
    private static readonly List<byte> maskBytes = new List<byte>(new byte[16]);

    private static readonly Dictionary<int, byte[]> primaryKeys = new Dictionary<int, byte[]>();

    private static readonly Dictionary<int, byte[]> secondaryKeys = new Dictionary<int, byte[]>();

    private static readonly Dictionary<int, byte[]> cachedKeys = new Dictionary<int, byte[]>();

    private static readonly System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();

    /// <summary>
    /// Registers id 661587981 in both tables, with a 32-byte primary array and a 22-byte secondary
    /// array.
    /// </summary>
    static KeyTable10() {
        secondaryKeys[661587981] = new byte[22];
        primaryKeys[661587981] = new byte[32];
    }
}
