internal abstract class ObjectIdentifiers4
{
    /// <summary>
    /// This prefix branches from a separate root and is independent of OidBase.
    /// </summary>
    public static readonly EncodedText OidPrefix = ObjectIdentifiers2.OidBranch.Branch(StringCache.LookupString(-1645093990));
    public static readonly EncodedText OidBase = ResourceKeys.GroupTokenQ;
    public static readonly EncodedText OidGroup = OidBase.Branch(StringCache.LookupString(-1645078216));
    public static readonly EncodedText OidSubGroup = OidGroup.Branch(StringCache.LookupString(-1645104717));
    /// <summary>
    /// The same branch key under different parents gives distinct identifiers. OidLeafA and
    /// OidLeafE reuse the keys of OidSubGroup and OidGroup one level deeper.
    /// </summary>
    public static readonly EncodedText OidLeafA = OidSubGroup.Branch(StringCache.LookupString(-1645104717));
    public static readonly EncodedText OidLeafB = OidSubGroup.Branch(StringCache.LookupString(-1645078250));
    public static readonly EncodedText OidLeafC = OidSubGroup.Branch(StringCache.LookupString(-1645104669));
    public static readonly EncodedText OidLeafD = OidSubGroup.Branch(StringCache.LookupString(-1645104869));
    public static readonly EncodedText OidLeafE = OidSubGroup.Branch(StringCache.LookupString(-1645078216));
    public static readonly EncodedText OidLeafF = OidSubGroup.Branch(StringCache.LookupString(-1645104877));
    /// <summary>
    /// This is a sibling of OidSubGroup under OidGroup and reuses the branch key of OidLeafB.
    /// </summary>
    public static readonly EncodedText OidSecondGroup = OidGroup.Branch(StringCache.LookupString(-1645078250));
    public static readonly EncodedText OidSecondLeafA = OidSecondGroup.Branch(StringCache.LookupString(-1645104717));
    public static readonly EncodedText OidSecondLeafB = OidSecondGroup.Branch(StringCache.LookupString(-1645078250));
    public static readonly EncodedText OidQdo = PathRegistry.RootPath.Branch(StringCache.LookupString(-1645104500));
    /// <summary>
    /// These two share their keys with OidLeafC and OidLeafD but hang under a different root.
    /// </summary>
    public static readonly EncodedText OidTreeLeafA = ResourceKeys.LeafTokenT.Branch(StringCache.LookupString(-1645104669));
    public static readonly EncodedText OidTreeLeafB = ResourceKeys.LeafTokenT.Branch(StringCache.LookupString(-1645104869));
}
