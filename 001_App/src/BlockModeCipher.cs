/*
 * Checks that the bit block size is a whole number of bytes and that the cipher is a
 * SymmetricTransform. It then wraps the cipher in a CipherAdapter and sizes the initial-vector and
 * feedback buffers to the given cipher's block size.
 */
using System;

internal sealed class BlockModeCipher : BlockTransformBase2
{
    private byte[] initialVector;
    private byte[] feedback;
    private int position;
    private BitStateBase cipher;
    private BlockPadding padding;
    private int blockSize;
    private ByteBuffer4 firstBuffer;
    private ByteBuffer4 secondBuffer;

    public BlockModeCipher(BitStateBase cipher, int bitBlockSize, BlockPadding padding)
    {
        if (bitBlockSize % 8 != 0)
        {
            throw new ArgumentException(StringResolver2.Resolve(-1666540586));
        }
        if (!(cipher is SymmetricTransform))
        {
            throw new ArgumentException(StringResolver2.Resolve(-1666541018));
        }

        this.cipher = new CipherAdapter(cipher);
        this.padding = padding;
        // Stored in bytes, so 128 bits gives 16.
        blockSize = bitBlockSize / 8;
        initialVector = new byte[cipher.GetBlockSize()];
        feedback = new byte[cipher.GetBlockSize()];
        position = 0;
    }
}
