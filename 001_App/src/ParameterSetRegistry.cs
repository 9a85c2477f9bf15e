/// <summary>
/// Registry of error descriptors that share one category list. Their codes are offsets from a base
/// of 800000: 801000, 802000, 814000, 820000, 860000 and 861000. Each set carries one message
/// string except ExtendedSet, which carries eleven.
/// </summary>
internal sealed class ParameterSetRegistry : ErrorCodeBase {
    private static readonly System.Collections.Generic.IList<string> categories = new System.Collections.Generic.List<string>{RowTables.Get(2001681557)};
    /// <summary>
    /// The base is an enum value cast from 800000 and cast back to int for each code, so changing
    /// it shifts every descriptor.
    /// </summary>
    private static readonly ErrorCodeBase.BufferKind baseKind = (ErrorCodeBase.BufferKind)800000;
    public static ErrorDescriptor PrimarySet = new ErrorDescriptor(categories, (int)baseKind + 1000, new string[]{RowTables.Get(995101412)});
    public static ErrorDescriptor ExtendedSet = new ErrorDescriptor(categories, (int)baseKind + 2000, new string[]{RowTables.Get(130663828), RowTables.Get(2102319815), RowTables.Get(868766596), RowTables.Get(1314706306), RowTables.Get(652904538), RowTables.Get(91240307), RowTables.Get(1425741184), RowTables.Get(728461762), RowTables.Get(1417421955), RowTables.Get(377857088), RowTables.Get(1891929839)});
    public static ErrorDescriptor ThirdSet = new ErrorDescriptor(categories, (int)baseKind + 14000, new string[]{RowTables.Get(1336143055)});
    public static ErrorDescriptor FourthSet = new ErrorDescriptor(categories, (int)baseKind + 20000, new string[]{RowTables.Get(413506809)});
    public static ErrorDescriptor FifthSet = new ErrorDescriptor(categories, (int)baseKind + 60000, new string[]{RowTables.Get(1541164018)});
    public static ErrorDescriptor SixthSet = new ErrorDescriptor(categories, (int)baseKind + 61000, new string[]{RowTables.Get(695593546)});
}
