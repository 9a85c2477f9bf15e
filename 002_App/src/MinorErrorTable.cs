internal sealed class MinorErrorTable : AlgorithmBase {
    /// <summary>
    /// Only one code: 3500000 + 30000 gives 3530000.
    /// </summary>
    private static readonly System.Collections.Generic.IList<string> Groups = new System.Collections.Generic.List<string>(){CompressionTables.aety(1676078545)};
    private static readonly AlgorithmBase.CodeKind BaseCode = (AlgorithmBase.CodeKind)3500000;
    public static ErrorCategory Code3530000 = new ErrorCategory(Groups, (int)BaseCode + 30000, new string[]{CompressionTables.aety(183251938)});
}
