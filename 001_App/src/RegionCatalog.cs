using System.Collections.Generic;

/// <summary>
/// Region-related error descriptors; codes are 300000 plus the offset, for example 310000 for
/// RegionItem10000.
/// </summary>
sealed class RegionCatalog : ErrorCodeBase {

    /// <summary>
    /// One category shared by all region items.
    /// </summary>
    static readonly IList<string> Categories = new List<string>() { RowTables.anzt(306215258) };
    static readonly BufferKind BaseCode = (BufferKind)300000;

    public static ErrorDescriptor RegionItem10000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 10000,
                 new string[] { RowTables.anzt(1640360062) });

    public static ErrorDescriptor RegionItem11000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 11000,
                 new string[] { RowTables.anzt(1362126158) });

    /// <summary>
    /// Code 312000 carries two message strings.
    /// </summary>
    public static ErrorDescriptor RegionItem12000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 12000,
                 new string[] {
        RowTables.anzt(2112776896),
        RowTables.anzt(701210034)
                 });

    public static ErrorDescriptor RegionItem13000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 13000,
                 new string[] { RowTables.anzt(459667703) });

    public static ErrorDescriptor RegionItem14000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 14000,
                 new string[] { RowTables.anzt(1673961708) });

    /// <summary>
    /// Offsets jump from 14000 to 63000 and 80000, so the codes are sparse.
    /// </summary>
    public static ErrorDescriptor RegionItem63000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 63000,
                 new string[] { RowTables.anzt(2010645259) });

    public static ErrorDescriptor RegionItem80000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 80000,
                 new string[] { RowTables.anzt(134124439) });
}
