/*
 * Declares error categories that all share one domain list. Each category is built from the module
 * base code plus its own offset and a list of looked-up message texts.
 */
using System.Collections.Generic;

internal sealed class ErrorCatalog2 : AlgorithmBase
{
    /// <summary>
    /// Static initializers run in textual order, so Domains and BaseCode must stay above the
    /// categories that read them. If they were moved below, the categories would see null and the
    /// default code.
    /// </summary>
    private static readonly IList<string> Domains = new List<string> { CompressionTables.Lookup(2001681557) };

    private static readonly AlgorithmBase.CodeKind BaseCode = AlgorithmBase.CodeKind.Module;

    /// <summary>
    /// Each category adds its own offset to the base code: 1000, 2000, 14000, 20000, 60000 and
    /// 61000, so no two categories share a starting code.
    /// </summary>
    public static ErrorCategory GeneralErrors = new ErrorCategory(Domains, (int)BaseCode + 1000, new string[]
    {
        CompressionTables.Lookup(995101412)
    });

    /// <summary>
    /// This category carries eleven messages, the only one here with more than one.
    /// </summary>
    public static ErrorCategory ProtocolErrors = new ErrorCategory(Domains, (int)BaseCode + 2000, new string[]
    {
        CompressionTables.Lookup(130663828),
        CompressionTables.Lookup(2102319815),
        CompressionTables.Lookup(868766596),
        CompressionTables.Lookup(1314706306),
        CompressionTables.Lookup(652904538),
        CompressionTables.Lookup(91240307),
        CompressionTables.Lookup(1425741184),
        CompressionTables.Lookup(728461762),
        CompressionTables.Lookup(1417421955),
        CompressionTables.Lookup(377857088),
        CompressionTables.Lookup(1891929839)
    });

    public static ErrorCategory TransferErrors = new ErrorCategory(Domains, (int)BaseCode + 14000, new string[]
    {
        CompressionTables.Lookup(1336143055)
    });

    public static ErrorCategory DataErrors = new ErrorCategory(Domains, (int)BaseCode + 20000, new string[]
    {
        CompressionTables.Lookup(413506809)
    });

    public static ErrorCategory StorageErrors = new ErrorCategory(Domains, (int)BaseCode + 60000, new string[]
    {
        CompressionTables.Lookup(1541164018)
    });

    public static ErrorCategory StorageLimitErrors = new ErrorCategory(Domains, (int)BaseCode + 61000, new string[]
    {
        CompressionTables.Lookup(695593546)
    });
}
