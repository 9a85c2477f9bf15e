/// <summary>
/// Key type that carries two separate byte blocks.
/// </summary>
internal sealed class PayloadChunk2 : KeyBase2
{
	private byte[] firstBlock;

	private byte[] secondBlock;
}
