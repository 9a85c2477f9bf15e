internal sealed partial class BlockDigest3 {
    private byte[] wordBuffer;
    private int wordBufferOffset;
    private long byteCount;
    private uint state1;
    private uint state2;
    private uint state3;
    private uint state4;
    private uint state5;
    private int wordOffset;
    /// <summary>
    /// Eighty-word array created by the field initializer, so both constructors get it, even the
    /// copy constructor.
    /// </summary>
    private uint[] words = new uint[80];
    /// <summary>
    /// Allocates the four-byte word buffer first, so gdeh runs with it already in place.
    /// </summary>
    public BlockDigest3() {
        wordBuffer = new byte[4];
        gdeh();
    }
    /// <summary>
    /// Copy constructor: all state comes from other through eort, and wordBuffer is not allocated
    /// here.
    /// </summary>
    public BlockDigest3(BlockDigest3 other) {
        this.eort(other);
    }
}
