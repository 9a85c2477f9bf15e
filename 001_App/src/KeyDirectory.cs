/// <summary>
/// Three static identifiers: RootKey extends ObjectIds.BranchBase, and PrimaryKey and SecondaryKey
/// extend RootKey, which is declared first so it initializes before them.
/// </summary>
internal sealed class KeyDirectory
{
    public static readonly ObjectIdentifier RootKey = ObjectIds.BranchBase.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946928));

    public static readonly ObjectIdentifier PrimaryKey = RootKey.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666946809));

    public static readonly ObjectIdentifier SecondaryKey = RootKey.__n5679ca703d5d08c21b79cbda(StringResolver2.tec(-1666980789));
}
