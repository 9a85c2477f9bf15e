using System;
using System.Collections.Generic;

sealed class ErrorDefinitions : AlgorithmBase
{
    private static readonly IList<String> Categories = new List<String>() { CompressionTables.aety(734094461) };
    /// <summary>
    /// Every category code is BaseCode plus a fixed offset. For example, Isotp plus 21000 gives the
    /// code for ErrorCodeOffset21000.
    /// </summary>
    private static readonly CodeKind BaseCode = CodeKind.Isotp;

    /// <summary>
    /// These are public mutable static fields, so any code can reassign them.
    /// </summary>
    public static ErrorCategory ErrorCodeOffset1000 = new ErrorCategory(Categories, (int)BaseCode + 1000, CompressionTables.aety(1490447296));

    public static ErrorCategory ErrorCodeOffset2000 = new ErrorCategory(Categories, (int)BaseCode + 2000, CompressionTables.aety(678186559));

    public static ErrorCategory ErrorCodeOffset10000 = new ErrorCategory(Categories, (int)BaseCode + 10000, CompressionTables.aety(1421383855));

    public static ErrorCategory ErrorCodeOffset21000 = new ErrorCategory(Categories, (int)BaseCode + 21000, CompressionTables.aety(1671243180));

    public static ErrorCategory ErrorCodeOffset22000 = new ErrorCategory(Categories, (int)BaseCode + 22000, CompressionTables.aety(58696408));

    public static ErrorCategory ErrorCodeOffset23000 = new ErrorCategory(Categories, (int)BaseCode + 23000, CompressionTables.aety(1147930574));

    public static ErrorCategory ErrorCodeOffset24000 = new ErrorCategory(Categories, (int)BaseCode + 24000, CompressionTables.aety(395354292));

    public static ErrorCategory ErrorCodeOffset30000 = new ErrorCategory(Categories, (int)BaseCode + 30000, CompressionTables.aety(710921936));

    public static ErrorCategory ErrorCodeOffset50000 = new ErrorCategory(Categories, (int)BaseCode + 50000, CompressionTables.aety(278085820));

    public static ErrorCategory ErrorCodeOffset51000 = new ErrorCategory(Categories, (int)BaseCode + 51000, CompressionTables.aety(745151624));

    public static ErrorCategory ErrorCodeOffset60000 = new ErrorCategory(Categories, (int)BaseCode + 60000, CompressionTables.aety(2113351612));

    public static ErrorCategory ErrorCodeOffset61000 = new ErrorCategory(Categories, (int)BaseCode + 61000, CompressionTables.aety(829825873));

    public static ErrorCategory ErrorCodeOffset62000 = new ErrorCategory(Categories, (int)BaseCode + 62000, CompressionTables.aety(1949172799));

    /// <summary>
    /// Only this category takes a second text argument.
    /// </summary>
    public static ErrorCategory ErrorCodeOffset80000 = new ErrorCategory(Categories, (int)BaseCode + 80000, CompressionTables.aety(17777830), CompressionTables.aety(47859728));
}
