/// <summary>
/// Passes 245 to its base and sets 1000 retries with delay 200.
/// </summary>
sealed class ByteSlot : ResultOperation2<byte[]> {
	public byte Flag;
	public ByteSlot() : base(245) {
		SetRetryCount(1000);
		SetDelay(200);
	}
}
