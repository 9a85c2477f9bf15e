/// <summary>
/// Registers a NameCodec and a SourceExtensions, each over its own new ProtocolVersion, for the
/// Alternate profile.
/// </summary>
internal sealed class AlternateRegistry : RegistryBase
{
	public AlternateRegistry() : base(ProfileId.Alternate)
	{
		Register((EvaluatorBase)new NameCodec(new ProtocolVersion()));
		Register((TableAccessor)new SourceExtensions(new ProtocolVersion()));
	}
}
