/// <summary>
/// Channel over a stream source and its key material that tracks position, length and offset.
/// </summary>
internal sealed class StreamCursor : ChannelBase2
{
	private StreamSource source;

	private KeyMaterial8 keyMaterial;

	private StreamState state;

	private uint position;

	private uint length;

	private int offset;
}
