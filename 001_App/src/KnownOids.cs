/// <summary>
/// Defines a chain of static object identifiers. Root comes from a resolved string, and each later
/// identifier is derived from an earlier one by __n5679ca703d5d08c21b79cbda with a resolved
/// argument: Iso from Root, Member from Iso, six identifiers from Member, and BranchLeaf from
/// Branch. Static initializers run in textual order, so each base is already set when it is used;
/// moving a line above its base would derive from null. Iso, Member, Leaf and BranchLeaf pass the
/// same argument and differ only by their base.
/// </summary>
internal abstract class KnownOids
{
    public static readonly ObjectIdentifier Root = new ObjectIdentifier(StringResolver2.tec(-1666967236));
    public static readonly ObjectIdentifier Iso = Root.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946809));
    public static readonly ObjectIdentifier Member = Iso.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946809));
    public static readonly ObjectIdentifier Leaf = Member.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946809));
    public static readonly ObjectIdentifier Variant = Member.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666980789));
    public static readonly ObjectIdentifier Alternate = Member.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946857));
    public static readonly ObjectIdentifier Extended = Member.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946849));
    public static readonly ObjectIdentifier Legacy = Member.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666980763));
    public static readonly ObjectIdentifier Branch = Member.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946841));
    public static readonly ObjectIdentifier BranchLeaf = Branch.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946809));
}
