/// <summary>
/// Holds either a packet kind alone, leaving KeyData null, or key bytes tagged SharedKeyContext.
/// </summary>
internal sealed class AlgorithmKeyHolder
{
	public readonly byte[] KeyData;

	public readonly PacketKind Kind;

	public AlgorithmKeyHolder(PacketKind ex)
	{
		Kind = ex;
	}

	public AlgorithmKeyHolder(byte[] data)
	{
		KeyData = data;
		Kind = PacketKind.SharedKeyContext;
	}
}
