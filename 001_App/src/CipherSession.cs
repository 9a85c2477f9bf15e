/// <summary>
/// Sets up buffers at construction. block is sized by the value stored in blockSize. counter and
/// keyStream take the size reported by the djt transform built over the same cipher. A CbcBuffer
/// over that cipher is also created, and the remaining fields keep their default values.
/// </summary>
internal sealed class CipherSession : CipherBase2, CryptoBase
{
    private CbcBuffer cbcBuffer;
    private bool initialised;
    private int blockSize;
    private BlockTransformBase2 transform;
    private byte[] counter;
    private byte[] keyStream;
    private byte[] block;
    private int blockOffset;
    private byte[] tag;
    private int tagLength;
    private bool forEncryption;
    private byte[] nonce;
    private byte[] associatedText;
    private byte[] macBlock;

    public CipherSession(BitStateBase cipher)
    {
        this.blockSize = cipher.__nb704918025e8e04027472199();
        this.transform = new djt(cipher);
        this.block = new byte[this.blockSize];
        this.keyStream = new byte[this.transform.__nea2a21dac356ed980fd607ea()];
        this.counter = new byte[this.transform.__nea2a21dac356ed980fd607ea()];
        this.cbcBuffer = new CbcBuffer(cipher);
    }
}
