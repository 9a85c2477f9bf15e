/// <summary>
/// Position and length are tracked separately from the source.
/// </summary>
internal sealed class PositionalReader
{
	private ByteSource3 source;

	private int position;

	private int length;

	private KeyMaterial8 keyMaterial;
}
