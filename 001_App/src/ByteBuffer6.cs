/// <summary>
/// Byte-array state holder that passes 3 to its base, 1000 to SetActiveCount and 200 to SetDelayMs.
/// </summary>
internal sealed class ByteBuffer6 : GenericStateBase<byte[]>
{
	public byte[] Data;

	public ByteBuffer6()
		: base(3)
	{
		SetActiveCount(1000);
		SetDelayMs(200);
	}
}
