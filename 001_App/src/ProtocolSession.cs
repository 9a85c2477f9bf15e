/// <summary>
/// Session that pairs key material with its options.
/// </summary>
internal sealed class ProtocolSession : ChannelBase2
{
	private KeyMaterial8 keyMaterial;

	private SessionOptions options;
}
