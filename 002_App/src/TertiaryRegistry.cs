/// <summary>
/// With ProfileId.ayry, passes an ExtensionAdapterAlt and a SourceWrapper11, each over a new
/// SeedHolder3, to exvr.
/// </summary>
sealed class TertiaryRegistry : RegistryBase {
	public TertiaryRegistry() : base(ProfileId.ayry) {
		exvr(new ExtensionAdapterAlt(new SeedHolder3(), ProfileId.ayry));
		exvr(new SourceWrapper11(new SeedHolder3()));
	}
}
