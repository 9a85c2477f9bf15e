/// <summary>
/// Each branch is derived from RootId, so RootId must be initialized first; static field order sets
/// this.
/// </summary>
internal abstract class KnownOids {
	public static readonly EncodedText RootId = new EncodedText(StringCache.LookupString(-1645088196));
	public static readonly EncodedText FirstBranch = RootId.__n9345c79827a0ba65ad6539d0(StringCache.LookupString(-1645088206));
	public static readonly EncodedText SecondBranch = RootId.__n9345c79827a0ba65ad6539d0(StringCache.LookupString(-1645088220));
	public static readonly EncodedText ThirdBranch = RootId.__n9345c79827a0ba65ad6539d0(StringCache.LookupString(-1645088162));
	public static readonly EncodedText FourthBranch = RootId.__n9345c79827a0ba65ad6539d0(StringCache.LookupString(-1645088176));
}
