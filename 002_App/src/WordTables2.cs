/// <summary>
/// Static class of private readonly tables, three ushort arrays and two uint arrays, which only its
/// own members can reach.
/// </summary>
internal static class WordTables2
{
    private static readonly ushort[] firstWords;
    private static readonly ushort[] secondWords;
    private static readonly ushort[] thirdWords;
    private static readonly uint[] firstDwords;
    private static readonly uint[] secondDwords;
}
