/// <summary>
/// Pairs a channel state with its key material in two mutable fields.
/// </summary>
internal sealed class ReaderPair
{
	private ChannelState channelState;

	private KeyMaterial8 keyMaterial;
}
