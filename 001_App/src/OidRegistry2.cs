/// <summary>
/// Builds a fixed tree of object identifiers once, as static fields. RootArc comes from a string.
/// Every other field comes from calling the same method on an earlier field with one more string,
/// so each value derives from its parent. Static initializers run in the order written, so a parent
/// must stay above its children: otherwise the child's call hits a null parent and type
/// initialization fails. The same argument strings recur under different parents, giving parallel
/// branches such as ArcA, RootArcAlt, SubArcA and SubB1.
/// </summary>
internal abstract class OidRegistry2
{
    public static readonly ObjectIdentifier RootArc = new ObjectIdentifier(StringResolver2.tec(-1666952976));
    public static readonly ObjectIdentifier IsoArc = RootArc.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666953084));
    public static readonly ObjectIdentifier OrgArc = IsoArc.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666953074));
    public static readonly ObjectIdentifier ArcA = OrgArc.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946809));
    public static readonly ObjectIdentifier ArcB = OrgArc.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666980789));
    public static readonly ObjectIdentifier ArcC = OrgArc.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946857));
    public static readonly ObjectIdentifier ArcD = OrgArc.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946849));
    public static readonly ObjectIdentifier ArcE = OrgArc.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666980763));
    public static readonly ObjectIdentifier ArcF = OrgArc.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946841));
    public static readonly ObjectIdentifier ArcG = OrgArc.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946825));
    public static readonly ObjectIdentifier ArcH = OrgArc.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946817));
    public static readonly ObjectIdentifier ArcI = OrgArc.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946937));
    public static readonly ObjectIdentifier ArcJ = OrgArc.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946928));
    public static readonly ObjectIdentifier RootArcAlt = RootArc.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946809));
    public static readonly ObjectIdentifier IsoSubArc = IsoArc.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666953064));
    public static readonly ObjectIdentifier SubArcA = IsoSubArc.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946809));
    public static readonly ObjectIdentifier SubSubArcA = SubArcA.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946809));
    public static readonly ObjectIdentifier SubSubArcB = SubArcA.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666980789));
    public static readonly ObjectIdentifier SubSubArcC = SubArcA.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946857));
    public static readonly ObjectIdentifier SubSubArcD = SubArcA.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946849));
    public static readonly ObjectIdentifier SubSubArcE = SubArcA.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666980763));
    public static readonly ObjectIdentifier SubSubArcF = SubArcA.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946841));
    public static readonly ObjectIdentifier SubArcB = IsoSubArc.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666980789));
    public static readonly ObjectIdentifier SubB1 = SubArcB.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946809));
    public static readonly ObjectIdentifier SubB2 = SubArcB.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666980789));
    public static readonly ObjectIdentifier SubB3 = SubArcB.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946857));
    public static readonly ObjectIdentifier SubB4 = SubArcB.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946849));
}
