/// <summary>
/// Compressed-data packet; after the base reads its header, one input byte selects the algorithm.
/// </summary>
sealed class CompressedDataStream : LinkedHandler
{
	private readonly CompressionAlgorithm algorithm;

	internal CompressedDataStream(BinaryInput input, bool definiteLength)
		: base(input, PacketTag.CompressedData, definiteLength)
	{
		algorithm = (CompressionAlgorithm)input.ReadByte();
	}
}
