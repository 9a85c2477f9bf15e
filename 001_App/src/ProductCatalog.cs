using System.Collections.Generic;

/// <summary>
/// Numbered error descriptors for one category; each code is BaseCode plus a per-item offset, so
/// item codes here span 101000 to 195000.
/// </summary>
sealed class ProductCatalog : ErrorCodeBase {

    /// <summary>
    /// A single shared category list is passed to every descriptor in this class, so all items
    /// report the same category.
    /// </summary>
    static readonly IList<string> Categories = new List<string>() { RowTables.anzt(1096714500) };
    /// <summary>
    /// Base offset for this catalog; RegionCatalog uses 300000, which keeps the two code ranges
    /// apart as long as offsets stay below 200000.
    /// </summary>
    static readonly BufferKind BaseCode = (BufferKind)100000;

    /// <summary>
    /// Code 101000: 100000 base plus the 1000 offset. Each entry carries one or more message
    /// strings.
    /// </summary>
    public static ErrorDescriptor CatalogItem1000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 1000,
                 new string[] { RowTables.anzt(1382397270) });

    public static ErrorDescriptor CatalogItem2000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 2000,
                 new string[] { RowTables.anzt(2010073678) });

    public static ErrorDescriptor CatalogItem3000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 3000,
                 new string[] { RowTables.anzt(964494103) });

    public static ErrorDescriptor CatalogItem4000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 4000,
                 new string[] { RowTables.anzt(1909872048) });

    public static ErrorDescriptor CatalogItem5000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 5000,
                 new string[] { RowTables.anzt(1148040110) });

    public static ErrorDescriptor CatalogItem6000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 6000,
                 new string[] { RowTables.anzt(551346006) });

    public static ErrorDescriptor CatalogItem7000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 7000,
                 new string[] { RowTables.anzt(410615466) });

    public static ErrorDescriptor CatalogItem8000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 8000,
                 new string[] { RowTables.anzt(77783843) });

    /// <summary>
    /// Offsets skip 9000; codes are not contiguous, so lookups must not assume a dense range.
    /// </summary>
    public static ErrorDescriptor CatalogItem10000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 10000,
                 new string[] { RowTables.anzt(744726644) });

    /// <summary>
    /// Items with two strings carry two message lines under the same code.
    /// </summary>
    public static ErrorDescriptor CatalogItem11000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 11000,
                 new string[] {
        RowTables.anzt(29380720),
        RowTables.anzt(1537365635)
                 });

    public static ErrorDescriptor CatalogItem12000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 12000,
                 new string[] {
        RowTables.anzt(2073794841),
        RowTables.anzt(117684236)
                 });

    public static ErrorDescriptor CatalogItem13000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 13000,
                 new string[] { RowTables.anzt(1178309950) });

    public static ErrorDescriptor CatalogItem14000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 14000,
                 new string[] {
        RowTables.anzt(930593186),
        RowTables.anzt(1249489104)
                 });

    /// <summary>
    /// Offsets jump from 14000 to 20000 and later to 40000, grouping items by thousands blocks.
    /// </summary>
    public static ErrorDescriptor CatalogItem20000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 20000,
                 new string[] { RowTables.anzt(971310368) });

    public static ErrorDescriptor CatalogItem21000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 21000,
                 new string[] { RowTables.anzt(1562473073) });

    /// <summary>
    /// Code 140000; the 40000 block holds five consecutive items.
    /// </summary>
    public static ErrorDescriptor CatalogItem40000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 40000,
                 new string[] { RowTables.anzt(1512932470) });

    public static ErrorDescriptor CatalogItem41000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 41000,
                 new string[] { RowTables.anzt(381849451) });

    public static ErrorDescriptor CatalogItem42000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 42000,
                 new string[] { RowTables.anzt(127277720) });

    public static ErrorDescriptor CatalogItem43000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 43000,
                 new string[] { RowTables.anzt(1869168651) });

    public static ErrorDescriptor CatalogItem44000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 44000,
                 new string[] {
        RowTables.anzt(1360396765),
        RowTables.anzt(729695654)
                 });

    /// <summary>
    /// Code 150000; several items in this block carry two message strings.
    /// </summary>
    public static ErrorDescriptor CatalogItem50000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 50000,
                 new string[] { RowTables.anzt(1742167464) });

    public static ErrorDescriptor CatalogItem51000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 51000,
                 new string[] {
        RowTables.anzt(85119031),
        RowTables.anzt(114370544)
                 });

    public static ErrorDescriptor CatalogItem52000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 52000,
                 new string[] {
        RowTables.anzt(1540598188),
        RowTables.anzt(1385261981)
                 });

    public static ErrorDescriptor CatalogItem53000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 53000,
                 new string[] {
        RowTables.anzt(761424862),
        RowTables.anzt(1920480297)
                 });

    public static ErrorDescriptor CatalogItem60000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 60000,
                 new string[] { RowTables.anzt(1665344462) });

    public static ErrorDescriptor CatalogItem61000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 61000,
                 new string[] { RowTables.anzt(436845669) });

    public static ErrorDescriptor CatalogItem62000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 62000,
                 new string[] { RowTables.anzt(618225430) });

    public static ErrorDescriptor CatalogItem63000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 63000,
                 new string[] { RowTables.anzt(775982637) });

    public static ErrorDescriptor CatalogItem64000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 64000,
                 new string[] { RowTables.anzt(1671439781) });

    public static ErrorDescriptor CatalogItem70000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 70000,
                 new string[] { RowTables.anzt(968976245) });

    public static ErrorDescriptor CatalogItem71000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 71000,
                 new string[] { RowTables.anzt(247503688) });

    public static ErrorDescriptor CatalogItem80000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 80000,
                 new string[] { RowTables.anzt(1535080917) });

    public static ErrorDescriptor CatalogItem81000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 81000,
                 new string[] { RowTables.anzt(1360742315) });

    public static ErrorDescriptor CatalogItem82000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 82000,
                 new string[] { RowTables.anzt(1764449258) });

    /// <summary>
    /// Highest offsets here: 90000, 94000 and 95000, giving codes up to 195000.
    /// </summary>
    public static ErrorDescriptor CatalogItem90000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 90000,
                 new string[] { RowTables.anzt(1380485774) });

    public static ErrorDescriptor CatalogItem94000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 94000,
                 new string[] { RowTables.anzt(1248338016) });

    public static ErrorDescriptor CatalogItem95000 =
        new ErrorDescriptor(Categories, (int)BaseCode + 95000,
                 new string[] { RowTables.anzt(354313396) });

}
