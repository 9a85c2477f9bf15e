/// <summary>
/// Registers a NameCodec and SourceExtensions, each over a fresh DefaultFactory3, for the Standard
/// profile.
/// </summary>
internal sealed class StandardRegistry : RegistryBase
{
	public StandardRegistry() : base(ProfileId.Standard)
	{
		Register((EvaluatorBase)new NameCodec(new DefaultFactory3()));
		Register((TableAccessor)new SourceExtensions(new DefaultFactory3()));
	}
}
