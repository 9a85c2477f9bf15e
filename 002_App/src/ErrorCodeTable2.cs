/// <summary>
/// Defines a fixed set of error categories in the 3,600,000 range. Each is built from one shared
/// group list, an int code and one text from CompressionTables.aety. The code is the base code plus
/// an offset, and each field name spells out that sum. Groups and BaseCode are declared above the
/// categories because static field initializers run in textual order; if either moved below them,
/// the categories would be built before it is set.
/// </summary>
internal sealed class ErrorCodeTable2 : AlgorithmBase {
    /// <summary>
    /// One group name, shared by reference by every category below rather than copied for each.
    /// </summary>
    private static readonly System.Collections.Generic.IList<string> Groups = new System.Collections.Generic.List<string>(){CompressionTables.aety(1229852114)};
    /// <summary>
    /// Stored as a CodeKind and cast back to int for each sum; e.g. 3600000 + 10000 gives 3610000
    /// for the first entry.
    /// </summary>
    private static readonly AlgorithmBase.CodeKind BaseCode = (AlgorithmBase.CodeKind)3600000;
    /// <summary>
    /// The first block runs from 3610000 to 3616000 in steps of 1000, with no gaps.
    /// </summary>
    public static ErrorCategory Code3610000 = new ErrorCategory(Groups, (int)BaseCode + 10000, new string[]{CompressionTables.aety(165426122)});
    public static ErrorCategory Code3611000 = new ErrorCategory(Groups, (int)BaseCode + 11000, new string[]{CompressionTables.aety(1740597346)});
    public static ErrorCategory Code3612000 = new ErrorCategory(Groups, (int)BaseCode + 12000, new string[]{CompressionTables.aety(292867413)});
    public static ErrorCategory Code3613000 = new ErrorCategory(Groups, (int)BaseCode + 13000, new string[]{CompressionTables.aety(1889642882)});
    public static ErrorCategory Code3614000 = new ErrorCategory(Groups, (int)BaseCode + 14000, new string[]{CompressionTables.aety(549901425)});
    public static ErrorCategory Code3615000 = new ErrorCategory(Groups, (int)BaseCode + 15000, new string[]{CompressionTables.aety(444187163)});
    public static ErrorCategory Code3616000 = new ErrorCategory(Groups, (int)BaseCode + 16000, new string[]{CompressionTables.aety(1766235973)});
    /// <summary>
    /// The 362xxxx block runs from 3620000 to 3625000, again in steps of 1000.
    /// </summary>
    public static ErrorCategory Code3620000 = new ErrorCategory(Groups, (int)BaseCode + 20000, new string[]{CompressionTables.aety(912931105)});
    public static ErrorCategory Code3621000 = new ErrorCategory(Groups, (int)BaseCode + 21000, new string[]{CompressionTables.aety(2096152864)});
    public static ErrorCategory Code3622000 = new ErrorCategory(Groups, (int)BaseCode + 22000, new string[]{CompressionTables.aety(553812679)});
    public static ErrorCategory Code3623000 = new ErrorCategory(Groups, (int)BaseCode + 23000, new string[]{CompressionTables.aety(1466866518)});
    public static ErrorCategory Code3624000 = new ErrorCategory(Groups, (int)BaseCode + 24000, new string[]{CompressionTables.aety(914171812)});
    public static ErrorCategory Code3625000 = new ErrorCategory(Groups, (int)BaseCode + 25000, new string[]{CompressionTables.aety(151336729)});
    /// <summary>
    /// Only 3630000 is defined in the 363xxxx range, and the numbering then jumps to 3650000, so no
    /// 364xxxx code exists in this table.
    /// </summary>
    public static ErrorCategory Code3630000 = new ErrorCategory(Groups, (int)BaseCode + 30000, new string[]{CompressionTables.aety(223912162)});
    public static ErrorCategory Code3650000 = new ErrorCategory(Groups, (int)BaseCode + 50000, new string[]{CompressionTables.aety(1034766874)});
    /// <summary>
    /// The 366xxxx block leaves gaps: 3661000, 3666000 and 3667000 are not defined.
    /// </summary>
    public static ErrorCategory Code3660000 = new ErrorCategory(Groups, (int)BaseCode + 60000, new string[]{CompressionTables.aety(1938721145)});
    public static ErrorCategory Code3662000 = new ErrorCategory(Groups, (int)BaseCode + 62000, new string[]{CompressionTables.aety(435007855)});
    public static ErrorCategory Code3663000 = new ErrorCategory(Groups, (int)BaseCode + 63000, new string[]{CompressionTables.aety(2001259909)});
    public static ErrorCategory Code3664000 = new ErrorCategory(Groups, (int)BaseCode + 64000, new string[]{CompressionTables.aety(2123892814)});
    public static ErrorCategory Code3665000 = new ErrorCategory(Groups, (int)BaseCode + 65000, new string[]{CompressionTables.aety(235551510)});
    public static ErrorCategory Code3668000 = new ErrorCategory(Groups, (int)BaseCode + 68000, new string[]{CompressionTables.aety(1682607952)});
    /// <summary>
    /// 3670000 stands alone, followed by the 368xxxx pair 3680000 and 3681000.
    /// </summary>
    public static ErrorCategory Code3670000 = new ErrorCategory(Groups, (int)BaseCode + 70000, new string[]{CompressionTables.aety(1799694786)});
    public static ErrorCategory Code3680000 = new ErrorCategory(Groups, (int)BaseCode + 80000, new string[]{CompressionTables.aety(1312946609)});
    public static ErrorCategory Code3681000 = new ErrorCategory(Groups, (int)BaseCode + 81000, new string[]{CompressionTables.aety(486171323)});
    /// <summary>
    /// The last block runs from 3690000 to 3693000 with no gaps; a new code must keep its field
    /// name equal to the base plus its offset.
    /// </summary>
    public static ErrorCategory Code3690000 = new ErrorCategory(Groups, (int)BaseCode + 90000, new string[]{CompressionTables.aety(695112133)});
    public static ErrorCategory Code3691000 = new ErrorCategory(Groups, (int)BaseCode + 91000, new string[]{CompressionTables.aety(2030347214)});
    public static ErrorCategory Code3692000 = new ErrorCategory(Groups, (int)BaseCode + 92000, new string[]{CompressionTables.aety(221708132)});
    public static ErrorCategory Code3693000 = new ErrorCategory(Groups, (int)BaseCode + 93000, new string[]{CompressionTables.aety(2087119186)});
}
