/*
 * Defines error categories that share one domain list and one base code. Each category's number is
 * (int)BaseCode plus its own offset, and each carries one message string from CompressionTables.
 * The offsets step by 1000 through 10000–15000, 23000–26000 and 59000–64000, followed by one
 * category at 70000. The category fields are public static but not readonly, so any code can
 * replace them.
 */
using System.Collections.Generic;

internal sealed class ErrorCodes : AlgorithmBase
{
    /// <summary>
    /// Every category below shares this one list by reference. It must stay above them because
    /// static fields initialize in text order, and if it were moved lower, each category would
    /// receive null.
    /// </summary>
    private static readonly IList<string> Domains = new List<string> { CompressionTables.GetString(408796261) };
    /// <summary>
    /// This must also come before the categories; otherwise it still holds its default of zero when
    /// they read it, and every category number would shift.
    /// </summary>
    private static readonly AlgorithmBase.CodeKind BaseCode = AlgorithmBase.CodeKind.Base400000;
    /// <summary>
    /// For example, this category gets (int)BaseCode + 10000 and the last one gets (int)BaseCode +
    /// 70000.
    /// </summary>
    public static ErrorCategory ErrorRange10000 = new ErrorCategory(Domains, (int)BaseCode + 10000, new string[] { CompressionTables.GetString(1665757328) });
    public static ErrorCategory ErrorRange11000 = new ErrorCategory(Domains, (int)BaseCode + 11000, new string[] { CompressionTables.GetString(2129727142) });
    public static ErrorCategory ErrorRange12000 = new ErrorCategory(Domains, (int)BaseCode + 12000, new string[] { CompressionTables.GetString(1297860377) });
    public static ErrorCategory ErrorRange13000 = new ErrorCategory(Domains, (int)BaseCode + 13000, new string[] { CompressionTables.GetString(1298765427) });
    public static ErrorCategory ErrorRange14000 = new ErrorCategory(Domains, (int)BaseCode + 14000, new string[] { CompressionTables.GetString(661863941) });
    public static ErrorCategory ErrorRange15000 = new ErrorCategory(Domains, (int)BaseCode + 15000, new string[] { CompressionTables.GetString(1412090535) });
    public static ErrorCategory ErrorRange23000 = new ErrorCategory(Domains, (int)BaseCode + 23000, new string[] { CompressionTables.GetString(1695478633) });
    public static ErrorCategory ErrorRange24000 = new ErrorCategory(Domains, (int)BaseCode + 24000, new string[] { CompressionTables.GetString(1510170241) });
    public static ErrorCategory ErrorRange25000 = new ErrorCategory(Domains, (int)BaseCode + 25000, new string[] { CompressionTables.GetString(1151770264) });
    public static ErrorCategory ErrorRange26000 = new ErrorCategory(Domains, (int)BaseCode + 26000, new string[] { CompressionTables.GetString(1175829845) });
    public static ErrorCategory ErrorRange59000 = new ErrorCategory(Domains, (int)BaseCode + 59000, new string[] { CompressionTables.GetString(1627564242) });
    public static ErrorCategory ErrorRange60000 = new ErrorCategory(Domains, (int)BaseCode + 60000, new string[] { CompressionTables.GetString(351790360) });
    public static ErrorCategory ErrorRange61000 = new ErrorCategory(Domains, (int)BaseCode + 61000, new string[] { CompressionTables.GetString(1471212640) });
    public static ErrorCategory ErrorRange62000 = new ErrorCategory(Domains, (int)BaseCode + 62000, new string[] { CompressionTables.GetString(734298293) });
    public static ErrorCategory ErrorRange63000 = new ErrorCategory(Domains, (int)BaseCode + 63000, new string[] { CompressionTables.GetString(1272126526) });
    public static ErrorCategory ErrorRange64000 = new ErrorCategory(Domains, (int)BaseCode + 64000, new string[] { CompressionTables.GetString(612449592) });
    public static ErrorCategory ErrorRange70000 = new ErrorCategory(Domains, (int)BaseCode + 70000, new string[] { CompressionTables.GetString(878361632) });
}
