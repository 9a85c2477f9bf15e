internal static class KeyTables4
{
    private static readonly global::System.Collections.Generic.List<byte> seed;

    private static readonly global::System.Collections.Generic.Dictionary<
        int,
        byte[]
    > primaryTable;

    private static readonly global::System.Collections.Generic.Dictionary<
        int,
        byte[]
    > hashTable;

    private static readonly global::System.Collections.Generic.Dictionary<
        int,
        byte[]
    > extraTable;

    private static readonly global::System.Text.UnicodeEncoding textEncoding;

    static KeyTables4()
    {
        // The seed starts as 16 zero bytes. Because it is a List, it can grow or be replaced after
        // this constructor runs.
        seed = new global::System.Collections.Generic.List<byte>(new byte[16]);

        primaryTable = new global::System.Collections.Generic.Dictionary<int, byte[]>();

        hashTable = new global::System.Collections.Generic.Dictionary<int, byte[]>();

        extraTable = new global::System.Collections.Generic.Dictionary<int, byte[]>();

        textEncoding = new global::System.Text.UnicodeEncoding();

        // Every key added here appears in both tables: hashTable entries are 20 bytes long and
        // primaryTable entries 32. Look-ups in one table can rely on the same key being in the
        // other.
        hashTable.Add(1094471151, new byte[20]);
        hashTable.Add(915913092, new byte[20]);
        primaryTable.Add(1634237985, new byte[32]);
        primaryTable.Add(915913092, new byte[32]);
        primaryTable.Add(1094471151, new byte[32]);
        hashTable.Add(1634237985, new byte[20]);
    }
}
