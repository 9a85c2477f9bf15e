/// <summary>
/// Holds static arrays shared by the whole process. The public byte arrays can be reassigned or
/// changed by any code, while LongTable and WordConstantTables use readonly arrays whose references
/// stay fixed but whose elements can still be written.
/// </summary>
internal static class DefaultBuffer
{
    public static byte[] data;
}

internal static class CachedBytes
{
    public static byte[] data;
}

internal static class ScratchBuffer
{
    public static byte[] data;
}

internal static class DataHolder2
{
    public static byte[] data;
}

internal static class SeedBuffer
{
    public static byte[] data;
}

internal static class DataBlock3
{
    public static byte[] data;
}

internal static class BinaryConstants
{
    public static byte[] data;
}

internal static class KeyMaterial7
{
    public static byte[] bytes;
}

internal static class LongTable
{
    private static readonly ulong[] values;
}

internal sealed class WordConstantTables
{
    internal static readonly uint[] primaryTable;
    private static readonly uint[] secondaryTable;
    private static readonly uint[] tertiaryTable;
}
