/// <summary>
/// Holds a block cipher and three buffers of the cipher's block size: an initial vector, a previous
/// block and a next block, all zero-filled on construction.
/// </summary>
internal sealed class CbcBuffer : BlockAlgorithmBase, BitStateBase
{
    private readonly BitStateBase cipher;
    private readonly int blockSize;
    private readonly byte[] initialVector;
    private readonly byte[] previousBlock;
    private byte[] nextBlock;

    public CbcBuffer(BitStateBase cipher)
    {
        this.cipher = cipher;
        blockSize = cipher.GetBlockSize();
        initialVector = new byte[blockSize];
        previousBlock = new byte[blockSize];
        nextBlock = new byte[blockSize];
    }
}
