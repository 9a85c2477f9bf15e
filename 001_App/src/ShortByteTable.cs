/// <summary>
/// Holds a static 44-entry short array and a static byte buffer.
/// </summary>
internal sealed class ShortByteTable
{
	private static readonly short[] values = new short[44];

	private static readonly byte[] buffer;
}
