/// <summary>
/// Keeps a 64-byte buffer together with a fill count that starts at zero.
/// </summary>
internal sealed class BlockBuffer6 : StreamBase2
{
	private readonly byte[] buffer;

	private int count;

	public BlockBuffer6()
	{
		buffer = new byte[64];
		count = 0;
	}
}
