/// <summary>
/// Declares error categories in the 700,000 range, built the same way as the other tables: one
/// shared group list, the base code plus an offset, and texts from CompressionTables.aety. Most
/// entries carry one text, but four of them carry two.
/// </summary>
internal sealed class ExtendedErrorTable : AlgorithmBase {
    private static readonly System.Collections.Generic.IList<string> Groups = new System.Collections.Generic.List<string>(){CompressionTables.aety(509799562)};
    /// <summary>
    /// Adding the offset gives the field's number, e.g. 700000 + 40000 = 740000; keep the field
    /// name and the offset in step when adding entries.
    /// </summary>
    private static readonly AlgorithmBase.CodeKind BaseCode = (AlgorithmBase.CodeKind)700000;
    /// <summary>
    /// The offsets start at 40000, so no code below 740000 is defined here.
    /// </summary>
    public static ErrorCategory Code740000 = new ErrorCategory(Groups, (int)BaseCode + 40000, new string[]{CompressionTables.aety(456157288)});
    public static ErrorCategory Code742000 = new ErrorCategory(Groups, (int)BaseCode + 42000, new string[]{CompressionTables.aety(647790814)});
    public static ErrorCategory Code743000 = new ErrorCategory(Groups, (int)BaseCode + 43000, new string[]{CompressionTables.aety(1473892956)});
    /// <summary>
    /// This entry, the next two and Code771000 pass two text keys each, so their string arrays have
    /// length two.
    /// </summary>
    public static ErrorCategory Code751000 = new ErrorCategory(Groups, (int)BaseCode + 51000, new string[]{CompressionTables.aety(1453789738), CompressionTables.aety(265555557)});
    public static ErrorCategory Code752000 = new ErrorCategory(Groups, (int)BaseCode + 52000, new string[]{CompressionTables.aety(710032139), CompressionTables.aety(1397694338)});
    public static ErrorCategory Code753000 = new ErrorCategory(Groups, (int)BaseCode + 53000, new string[]{CompressionTables.aety(1113182190), CompressionTables.aety(1144546493)});
    /// <summary>
    /// 760000, 763000 and 764000 leave 761000 and 762000 undefined.
    /// </summary>
    public static ErrorCategory Code760000 = new ErrorCategory(Groups, (int)BaseCode + 60000, new string[]{CompressionTables.aety(1850434685)});
    public static ErrorCategory Code763000 = new ErrorCategory(Groups, (int)BaseCode + 63000, new string[]{CompressionTables.aety(1639272451)});
    public static ErrorCategory Code764000 = new ErrorCategory(Groups, (int)BaseCode + 64000, new string[]{CompressionTables.aety(1003258124)});
    public static ErrorCategory Code770000 = new ErrorCategory(Groups, (int)BaseCode + 70000, new string[]{CompressionTables.aety(536150131)});
    public static ErrorCategory Code771000 = new ErrorCategory(Groups, (int)BaseCode + 71000, new string[]{CompressionTables.aety(204881550), CompressionTables.aety(2040451536)});
    /// <summary>
    /// The last entries are spaced by 10000 and then 5000, ending at 795000.
    /// </summary>
    public static ErrorCategory Code780000 = new ErrorCategory(Groups, (int)BaseCode + 80000, new string[]{CompressionTables.aety(1184502447)});
    public static ErrorCategory Code790000 = new ErrorCategory(Groups, (int)BaseCode + 90000, new string[]{CompressionTables.aety(1230494383)});
    public static ErrorCategory Code795000 = new ErrorCategory(Groups, (int)BaseCode + 95000, new string[]{CompressionTables.aety(627750564)});
}
