/// <summary>
/// Keeps two byte arrays as given; null is accepted for either.
/// </summary>
internal sealed class ByteArrayPair {
	private readonly byte[] first;
	private readonly byte[] second;
	internal ByteArrayPair(byte[] first, byte[] second)
	{
		this.first = first;
		this.second = second;
	}
}
