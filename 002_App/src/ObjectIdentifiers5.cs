/// <summary>
/// Names of the editors' shared toolbar images (missing from the tree, written from its callers).
/// The images are not in the tree, so each name stands for a blank placeholder.
/// </summary>
internal static partial class ObjectIdentifiers5
{
    public static readonly NamePair2 ToolIcon1 = new NamePair2(nameof(ToolIcon1), null);
    public static readonly NamePair2 ToolIcon2 = new NamePair2(nameof(ToolIcon2), null);
    public static readonly NamePair2 ToolIcon3 = new NamePair2(nameof(ToolIcon3), null);
    public static readonly NamePair2 ToolIcon4 = new NamePair2(nameof(ToolIcon4), null);
    public static readonly NamePair2 ToolIcon5 = new NamePair2(nameof(ToolIcon5), null);
    public static readonly NamePair2 ToolIcon6 = new NamePair2(nameof(ToolIcon6), null);
    public static readonly NamePair2 ToolIcon7 = new NamePair2(nameof(ToolIcon7), null);
    public static readonly NamePair2 ToolIcon8 = new NamePair2(nameof(ToolIcon8), null);
    public static readonly NamePair2 ToolIcon9 = new NamePair2(nameof(ToolIcon9), null);
    public static readonly NamePair2 ToolIcon10 = new NamePair2(nameof(ToolIcon10), null);
    public static readonly NamePair2 AppIcon = new NamePair2(nameof(AppIcon), null);
    public static readonly NamePair2 BrandIcon = new NamePair2(nameof(BrandIcon), null);
    public static readonly NamePair2 chvu = new NamePair2(nameof(chvu), null);
    public static readonly NamePair2 chvw = new NamePair2(nameof(chvw), null);
    public static readonly NamePair2 chwe = new NamePair2(nameof(chwe), null);
    public static readonly NamePair2 chwj = new NamePair2(nameof(chwj), null);
    public static readonly NamePair2 chwm = new NamePair2(nameof(chwm), null);
    public static readonly NamePair2 chwn = new NamePair2(nameof(chwn), null);
    public static readonly NamePair2 chww = new NamePair2(nameof(chww), null);
    public static readonly NamePair2 chwx = new NamePair2(nameof(chwx), null);
    public static readonly NamePair2 chwy = new NamePair2(nameof(chwy), null);
    public static readonly NamePair2 chzs = new NamePair2(nameof(chzs), null);
    public static readonly NamePair2 chyd = new NamePair2(nameof(chyd), null);
    public static readonly NamePair2 chyf = new NamePair2(nameof(chyf), null);
    public static readonly NamePair2 chyg = new NamePair2(nameof(chyg), null);
}
