/*
 * Checks that the bit block size is a whole number of bytes and wraps the cipher in a
 * CipherAdapter. It then allocates one buffer of the given cipher's block size and starts at
 * position zero.
 */
using System;

internal sealed class BlockModeDecryptor : BlockTransformBase2
{
    private byte[] buffer;
    private int position;
    private BlockAlgorithmBase cipher;
    private BlockPadding padding;
    private int blockSize;

    public BlockModeDecryptor(BitStateBase cipher, int bitBlockSize, BlockPadding padding)
    {
        if (bitBlockSize % 8 != 0)
        {
            throw new ArgumentException(StringResolver2.Resolve(-1666540586));
        }

        this.cipher = new CipherAdapter(cipher);
        this.padding = padding;
        blockSize = bitBlockSize / 8;
        buffer = new byte[cipher.GetBlockSize()];
        position = 0;
    }
}
