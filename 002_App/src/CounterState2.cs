internal sealed partial class CounterState2 : IByteSink5
{
	private readonly byte[] buffer;

	private ulong word0;

	private ulong word1;

	private ulong word2;

	private ulong word3;

	private ulong word4;

	private int bufferCount;

	/// <summary>
	/// The buffer length is fixed at 8 bytes, so it holds one 64-bit word.
	/// </summary>
	public CounterState2()
	{
		this.buffer = new byte[8];
		// Reset sets the starting state, so a new instance begins like a reset one.
		this.Reset();
	}
}
