/// <summary>
/// Registers a NameCodec and SourceExtensions, each over a fresh CoreProvider, for the Legacy
/// profile.
/// </summary>
internal sealed class LegacyRegistry : RegistryBase
{
	public LegacyRegistry() : base(ProfileId.Legacy)
	{
		Register((EvaluatorBase)new NameCodec(new CoreProvider()));
		Register((TableAccessor)new SourceExtensions(new CoreProvider()));
	}
}
