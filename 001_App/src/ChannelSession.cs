/// <summary>
/// Verifier built from a named key and key material, plus a single flag.
/// </summary>
internal sealed class ChannelSession : IKeyVerifier
{
	private NamedKey namedKey;

	private KeyMaterial8 keyMaterial;

	private bool flag;
}
