/// <summary>
/// A fixed table of ObjectIdentifier constants, each set once when the type initializes: some are
/// taken straight from ChannelMemberRefs or ObjectIds, and others are derived by calling
/// __n5679ca703d5d08c21b79cbda on a base identifier with a resolved string. Static fields
/// initialize in textual order, so any field built from another field of this class must stay below
/// it.
/// </summary>
internal abstract class StandardIdentifiers {
    public static readonly ObjectIdentifier StandardIdentifier1 = ChannelMemberRefs.apal;
    public static readonly ObjectIdentifier StandardIdentifier2 = ChannelMemberRefs.apam;
    public static readonly ObjectIdentifier StandardIdentifier3 = ChannelMemberRefs.apan;
    public static readonly ObjectIdentifier StandardIdentifier4 = ChannelMemberRefs.apao;
    public static readonly ObjectIdentifier StandardIdentifier5 = ChannelMemberRefs.apap;
    public static readonly ObjectIdentifier StandardIdentifier6 = ChannelMemberRefs.apaq;
    public static readonly ObjectIdentifier StandardIdentifier7 = ChannelMemberRefs.apcj;
    public static readonly ObjectIdentifier StandardIdentifier8 = ChannelMemberRefs.apcl;
    public static readonly ObjectIdentifier StandardIdentifier9 = ChannelMemberRefs.apcm;
    public static readonly ObjectIdentifier StandardIdentifier10 = ChannelMemberRefs.apcn;

    public static readonly ObjectIdentifier StandardIdentifier11 = ChannelMemberRefs.apbs;
    /// <summary>
    /// Derived from ObjectIds.BranchBase; StandardIdentifier13 and StandardIdentifier14 extend this
    /// one, so it has to be initialized before them or they would be built on an unset field.
    /// </summary>
    public static readonly ObjectIdentifier StandardIdentifier12 = ObjectIds.BranchBase.__n5679ca703d5d08c21b79cbda(
        StringResolver2.tec(-1666946883));
    public static readonly ObjectIdentifier StandardIdentifier13 = StandardIdentifier12.__n5679ca703d5d08c21b79cbda(
        StringResolver2.tec(-1666980789));
    public static readonly ObjectIdentifier StandardIdentifier14 = StandardIdentifier12.__n5679ca703d5d08c21b79cbda(
        StringResolver2.tec(-1666946849));

    public static readonly ObjectIdentifier StandardIdentifier15 = ObjectIds.BranchSecond;
    public static readonly ObjectIdentifier StandardIdentifier16 = ObjectIds.BranchSecondLeafA;
    public static readonly ObjectIdentifier StandardIdentifier17 = ObjectIds.bgog;
    public static readonly ObjectIdentifier StandardIdentifier18 = ObjectIds.BranchSecondLeafC;
    public static readonly ObjectIdentifier StandardIdentifier19 = ObjectIds.BranchSecondLeafD;

    /// <summary>
    /// Derived from ChannelMemberRefs.apbe; StandardIdentifier21 extends it and must stay after it.
    /// </summary>
    public static readonly ObjectIdentifier StandardIdentifier20 = ChannelMemberRefs.apbe.__n5679ca703d5d08c21b79cbda(
        StringResolver2.tec(-1666946910));
    public static readonly ObjectIdentifier StandardIdentifier21 = StandardIdentifier20.__n5679ca703d5d08c21b79cbda(
        StringResolver2.tec(-1666946857));

    /// <summary>
    /// Built from a separate base, ChannelMemberRefs.apbm, and no other field here derives from it.
    /// </summary>
    public static readonly ObjectIdentifier StandardIdentifier22 = ChannelMemberRefs.apbm.__n5679ca703d5d08c21b79cbda(
        StringResolver2.tec(-1666946108));
}
