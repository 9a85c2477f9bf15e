/// <summary>
/// Channel that pairs key material with a token.
/// </summary>
internal sealed class ConnectionHandler2 : ChannelBase2
{
	private KeyMaterial8 keyMaterial;

	private Token token;
}
