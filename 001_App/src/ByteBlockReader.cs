/*
 * Sets up a reader over a block cipher that must use 8-byte blocks and throws for any other size.
 * It allocates feedback, block and output buffers the size of one block and starts in the
 * first-block state.
 */
using System;

internal sealed class ByteBlockReader : BlockAlgorithmBase, BitStateBase
{
    private byte[] feedback;

    private byte[] block;

    private byte[] output;

    private bool firstBlock;

    private int count;

    private int position;

    private readonly int blockSize;

    private readonly BitStateBase cipher;

    public ByteBlockReader(BitStateBase cipher)
    {
        firstBlock = true;
        this.cipher = cipher;
        blockSize = cipher.GetBlockSize();
        // The message reports the size in bits: a 16-byte cipher is named CFB128 (8 × 16).
        if (blockSize != 8)
        {
            throw new ArgumentException("CFB" + (8 * blockSize).ToString() + " and OpenPGP CFB mode is not supported");
        }
        feedback = new byte[cipher.GetBlockSize()];
        block = new byte[cipher.GetBlockSize()];
        output = new byte[cipher.GetBlockSize()];
    }
}
