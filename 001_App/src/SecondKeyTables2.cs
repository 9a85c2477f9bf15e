/// <summary>
/// Static tables of byte arrays keyed by int, filled once by the static constructor. Six keys each
/// receive one entry in firstTable and one in secondTable. For every key, the firstTable array is
/// longer and its length is a multiple of 16 (16 to 64 bytes, against 10 to 54). thirdTable is left
/// empty, and a 16-byte seed list and a UTF-16 encoding sit beside the tables.
/// </summary>
internal static class SecondKeyTables2
{
    private static readonly System.Collections.Generic.List<byte> seed =
        new System.Collections.Generic.List<byte>(new byte[16]);

    private static readonly System.Collections.Generic.Dictionary<int, byte[]> firstTable =
        new System.Collections.Generic.Dictionary<int, byte[]>();

    private static readonly System.Collections.Generic.Dictionary<int, byte[]> secondTable =
        new System.Collections.Generic.Dictionary<int, byte[]>();

    private static readonly System.Collections.Generic.Dictionary<int, byte[]> thirdTable =
        new System.Collections.Generic.Dictionary<int, byte[]>();

    private static readonly System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();

    static SecondKeyTables2()
    {
        secondTable[973050677] = new byte[20];
        secondTable[1922872504] = new byte[22];
        secondTable[1176834053] = new byte[14];
        secondTable[2081158467] = new byte[54];
        firstTable[1968752776] = new byte[16];
        secondTable[1968752776] = new byte[10];
        secondTable[367731262] = new byte[40];
        firstTable[973050677] = new byte[32];
        firstTable[1922872504] = new byte[32];
        firstTable[367731262] = new byte[48];
        firstTable[1176834053] = new byte[16];
        firstTable[2081158467] = new byte[64];
    }
}
