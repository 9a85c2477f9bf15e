/// <summary>
/// Builds a fixed tree of identifiers from a root and strings from StringResolver2.tec, deriving
/// each identifier from its parent. The same branch string gives the second child of the root and
/// all three grandchildren. Static fields initialize in textual order, so every parent is set
/// before it is used.
/// </summary>
internal sealed class ObjectIdentifiers2
{
	public static readonly ObjectIdentifier rootOid = new ObjectIdentifier(StringResolver2.tec(-1666966652));

	public static readonly ObjectIdentifier oidLevelOne = rootOid.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666980789));

	public static readonly ObjectIdentifier oidLevelTwo = rootOid.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946809));

	public static readonly ObjectIdentifier oidLevelThree = rootOid.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946849));

	public static readonly ObjectIdentifier oidLevelOneSub = oidLevelOne.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946809));

	public static readonly ObjectIdentifier oidLevelThreeSub = oidLevelThree.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946809));

	public static readonly ObjectIdentifier oidLevelTwoSub = oidLevelTwo.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946809));
}
