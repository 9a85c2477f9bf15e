internal sealed class BlockBuffer3 : BlockAlgorithmBase, BitStateBase {
    public BlockBuffer3(BitStateBase inner) {
		this.inner = inner;
		// All three work blocks are sized to the inner block size. position starts at 0 and
		// initialized at false.
		blockSize = inner.__nb704918025e8e04027472199();
		inputBlock = new byte[blockSize];
		stateBlock = new byte[blockSize];
		outputBlock = new byte[blockSize];
	}
	private byte[] inputBlock;
	private byte[] stateBlock;
	private byte[] outputBlock;
	private readonly BitStateBase inner;
	private readonly int blockSize;
	private int position;
	private bool initialized = false;
}
