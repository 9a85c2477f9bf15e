/*
 * Holds a 16-byte working block, an offset into it and a set of 32-bit state words for a 128-bit
 * block transform. An underlying cipher is optional.
 */
using System;
using System.Security.Cryptography;

internal sealed class CipherState3 : BlockTransformBase2
{
    private readonly BitStateBase cipher;

    private byte[] currentBlock;

    private uint r0;

    private uint r1;

    private uint r2;

    private uint r3;

    private uint r4;

    private uint s1;

    private uint s2;

    private uint s3;

    private uint s4;

    private uint k0;

    private uint k1;

    private uint k2;

    private uint k3;

    private int currentBlockOffset;

    private uint h0;

    private uint h1;

    private uint h2;

    private uint h3;

    private uint h4;

    public CipherState3()
    {
        // With this constructor the cipher field stays null.
        currentBlock = new byte[16];
        cipher = null;
    }

    public CipherState3(BitStateBase cipher)
    {
        currentBlock = new byte[16];
        // Any cipher whose block size is not 16 bytes is rejected, so the accepted cipher's block
        // matches the 16-byte buffer.
        if (cipher.GetBlockSize() != 16)
        {
            throw new ArgumentException("Only 128-bit input blocks are supported");
        }
        this.cipher = cipher;
    }
}
