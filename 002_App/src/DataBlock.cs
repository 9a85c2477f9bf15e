/// <summary>
/// Holds a byte-array address and an access mode built from an integer.
/// </summary>
sealed class DataBlock
	: IdentifiedObject
{
	readonly ByteBlob address;
	readonly AccessMode access;
	public DataBlock(byte[] feId, int seq)
	{
		address = DefaultSource3.FromBytes(feId);
		access = AccessMode.FromValue(seq);
	}
}
