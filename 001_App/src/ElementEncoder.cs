/*
 * Builds an encoder around a block cipher, with a working buffer twice the cipher's block size and
 * a fill count of zero.
 */
using System;

internal sealed class ElementEncoder : hzm
{
    private readonly int blockSize;

    public ElementEncoder(BlockAlgorithmBase cipher)
    {
        // Only CipherAdapter or kyd ciphers are accepted; any other type throws before any field
        // is set.
        if (!(cipher is CipherAdapter) && !(cipher is kyd))
        {
            throw new ArgumentException(StringResolver2.tec(-1666546943));
        }
        this.brjq = cipher;
        this.blockSize = ((BitStateBase)cipher).__nb704918025e8e04027472199();
        this.brjn = new byte[this.blockSize * 2];
        this.brjo = 0;
    }
}
