/*
 * Defines a fixed catalogue of ErrorCategory values, each built from the same source list, a
 * numeric code and one or two strings from CompressionTables.aety. Codes are formed by adding a
 * block offset to a base of 100000, so each category takes its own thousand-wide slot above that
 * base. The fields are public statics set by initialisers that run in declaration order.
 */
using System.Collections.Generic;

internal sealed class CodeCatalog : AlgorithmBase
{
    /// <summary>
    /// Shared by every category below; it must stay declared above them, because static
    /// initialisers run in textual order and a category built first would receive null here.
    /// </summary>
    private static readonly IList<string> Sources = new List<string> { CompressionTables.aety(1096714500) };

    /// <summary>
    /// Base value cast to CodeKind and back to int for the sums below; changing it shifts every
    /// category code by the same amount.
    /// </summary>
    private static readonly AlgorithmBase.CodeKind BaseCode = (AlgorithmBase.CodeKind)100000;

    /// <summary>
    /// First block: 100000 + 1000 gives code 101000, and the array passes a single string from
    /// aety.
    /// </summary>
    public static ErrorCategory CodeBlock1000 = new ErrorCategory(Sources, (int)BaseCode + 1000, new string[] { CompressionTables.aety(1382397270) });
    public static ErrorCategory CodeBlock2000 = new ErrorCategory(Sources, (int)BaseCode + 2000, new string[] { CompressionTables.aety(2010073678) });
    public static ErrorCategory CodeBlock3000 = new ErrorCategory(Sources, (int)BaseCode + 3000, new string[] { CompressionTables.aety(964494103) });
    public static ErrorCategory CodeBlock4000 = new ErrorCategory(Sources, (int)BaseCode + 4000, new string[] { CompressionTables.aety(1909872048) });
    public static ErrorCategory CodeBlock5000 = new ErrorCategory(Sources, (int)BaseCode + 5000, new string[] { CompressionTables.aety(1148040110) });
    public static ErrorCategory CodeBlock6000 = new ErrorCategory(Sources, (int)BaseCode + 6000, new string[] { CompressionTables.aety(551346006) });
    public static ErrorCategory CodeBlock7000 = new ErrorCategory(Sources, (int)BaseCode + 7000, new string[] { CompressionTables.aety(410615466) });
    public static ErrorCategory CodeBlock8000 = new ErrorCategory(Sources, (int)BaseCode + 8000, new string[] { CompressionTables.aety(77783843) });
    /// <summary>
    /// Offsets skip 9000, so no category here uses code 109000, and a code in that slot matches
    /// none of these fields.
    /// </summary>
    public static ErrorCategory CodeBlock10000 = new ErrorCategory(Sources, (int)BaseCode + 10000, new string[] { CompressionTables.aety(744726644) });
    /// <summary>
    /// From here on, some categories carry two strings instead of one, and ErrorCategory receives
    /// both in array order.
    /// </summary>
    public static ErrorCategory CodeBlock11000 = new ErrorCategory(Sources, (int)BaseCode + 11000, new string[] { CompressionTables.aety(29380720), CompressionTables.aety(1537365635) });
    public static ErrorCategory CodeBlock12000 = new ErrorCategory(Sources, (int)BaseCode + 12000, new string[] { CompressionTables.aety(2073794841), CompressionTables.aety(117684236) });
    public static ErrorCategory CodeBlock13000 = new ErrorCategory(Sources, (int)BaseCode + 13000, new string[] { CompressionTables.aety(1178309950) });
    public static ErrorCategory CodeBlock14000 = new ErrorCategory(Sources, (int)BaseCode + 14000, new string[] { CompressionTables.aety(930593186), CompressionTables.aety(1249489104) });
    /// <summary>
    /// Offsets jump from 14000 to 20000, leaving codes 115000 to 119000 unassigned here.
    /// </summary>
    public static ErrorCategory CodeBlock20000 = new ErrorCategory(Sources, (int)BaseCode + 20000, new string[] { CompressionTables.aety(971310368) });
    public static ErrorCategory CodeBlock21000 = new ErrorCategory(Sources, (int)BaseCode + 21000, new string[] { CompressionTables.aety(1562473073) });
    /// <summary>
    /// Numbering resumes at 40000 after 21000, giving 140000 for this category.
    /// </summary>
    public static ErrorCategory CodeBlock40000 = new ErrorCategory(Sources, (int)BaseCode + 40000, new string[] { CompressionTables.aety(1512932470) });
    public static ErrorCategory CodeBlock41000 = new ErrorCategory(Sources, (int)BaseCode + 41000, new string[] { CompressionTables.aety(381849451) });
    public static ErrorCategory CodeBlock42000 = new ErrorCategory(Sources, (int)BaseCode + 42000, new string[] { CompressionTables.aety(127277720) });
    public static ErrorCategory CodeBlock43000 = new ErrorCategory(Sources, (int)BaseCode + 43000, new string[] { CompressionTables.aety(1869168651) });
    public static ErrorCategory CodeBlock44000 = new ErrorCategory(Sources, (int)BaseCode + 44000, new string[] { CompressionTables.aety(1360396765), CompressionTables.aety(729695654) });
    /// <summary>
    /// The 50000 series runs from 150000 to 153000, and three of its four categories pass two
    /// strings.
    /// </summary>
    public static ErrorCategory CodeBlock50000 = new ErrorCategory(Sources, (int)BaseCode + 50000, new string[] { CompressionTables.aety(1742167464) });
    public static ErrorCategory CodeBlock51000 = new ErrorCategory(Sources, (int)BaseCode + 51000, new string[] { CompressionTables.aety(85119031), CompressionTables.aety(114370544) });
    public static ErrorCategory CodeBlock52000 = new ErrorCategory(Sources, (int)BaseCode + 52000, new string[] { CompressionTables.aety(1540598188), CompressionTables.aety(1385261981) });
    public static ErrorCategory CodeBlock53000 = new ErrorCategory(Sources, (int)BaseCode + 53000, new string[] { CompressionTables.aety(761424862), CompressionTables.aety(1920480297) });
    /// <summary>
    /// The 60000 series runs from 160000 to 164000 in steps of 1000, with one string each.
    /// </summary>
    public static ErrorCategory CodeBlock60000 = new ErrorCategory(Sources, (int)BaseCode + 60000, new string[] { CompressionTables.aety(1665344462) });
    public static ErrorCategory CodeBlock61000 = new ErrorCategory(Sources, (int)BaseCode + 61000, new string[] { CompressionTables.aety(436845669) });
    public static ErrorCategory CodeBlock62000 = new ErrorCategory(Sources, (int)BaseCode + 62000, new string[] { CompressionTables.aety(618225430) });
    public static ErrorCategory CodeBlock63000 = new ErrorCategory(Sources, (int)BaseCode + 63000, new string[] { CompressionTables.aety(775982637) });
    public static ErrorCategory CodeBlock64000 = new ErrorCategory(Sources, (int)BaseCode + 64000, new string[] { CompressionTables.aety(1671439781) });
    /// <summary>
    /// The 70000 and 80000 series give 170000, 171000 and 180000 to 182000.
    /// </summary>
    public static ErrorCategory CodeBlock70000 = new ErrorCategory(Sources, (int)BaseCode + 70000, new string[] { CompressionTables.aety(968976245) });
    public static ErrorCategory CodeBlock71000 = new ErrorCategory(Sources, (int)BaseCode + 71000, new string[] { CompressionTables.aety(247503688) });
    public static ErrorCategory CodeBlock80000 = new ErrorCategory(Sources, (int)BaseCode + 80000, new string[] { CompressionTables.aety(1535080917) });
    public static ErrorCategory CodeBlock81000 = new ErrorCategory(Sources, (int)BaseCode + 81000, new string[] { CompressionTables.aety(1360742315) });
    public static ErrorCategory CodeBlock82000 = new ErrorCategory(Sources, (int)BaseCode + 82000, new string[] { CompressionTables.aety(1764449258) });
    /// <summary>
    /// The last three categories sit at 190000, 194000 and 195000; the highest code here is 195000,
    /// since 100000 + 95000 = 195000.
    /// </summary>
    public static ErrorCategory CodeBlock90000 = new ErrorCategory(Sources, (int)BaseCode + 90000, new string[] { CompressionTables.aety(1380485774) });
    public static ErrorCategory CodeBlock94000 = new ErrorCategory(Sources, (int)BaseCode + 94000, new string[] { CompressionTables.aety(1248338016) });
    public static ErrorCategory CodeBlock95000 = new ErrorCategory(Sources, (int)BaseCode + 95000, new string[] { CompressionTables.aety(354313396) });
}
