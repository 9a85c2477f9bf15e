internal sealed class LargeByteBuffer : AsyncLoader<byte[]> {
	public LargeByteBuffer() {
		// Uses 1000 for SetTimeout, ten times SmallByteBuffer's value.
		SetTimeout(1000);
	}
}
