internal sealed partial class BlockDigest3 {
    /// <summary>
    /// Back to the initial state: SHA-1's five starting words, nothing buffered, nothing counted.
    /// </summary>
    private void gdeh() {
        byteCount = 0;
        wordBufferOffset = 0;
        System.Array.Clear(wordBuffer, 0, wordBuffer.Length);
        state1 = 0x67452301;
        state2 = 0xefcdab89;
        state3 = 0x98badcfe;
        state4 = 0x10325476;
        state5 = 0xc3d2e1f0;
        wordOffset = 0;
        System.Array.Clear(words, 0, words.Length);
    }
    private void eort(BlockDigest3 other) {
        wordBuffer = (byte[])other.wordBuffer.Clone();
        wordBufferOffset = other.wordBufferOffset;
        byteCount = other.byteCount;
        state1 = other.state1;
        state2 = other.state2;
        state3 = other.state3;
        state4 = other.state4;
        state5 = other.state5;
        System.Array.Copy(other.words, 0, words, 0, other.words.Length);
        wordOffset = other.wordOffset;
    }
    /// <summary>
    /// Digest size in bytes.
    /// </summary>
    internal int eoru() {
        return 20;
    }
    /// <summary>
    /// Block size in bytes.
    /// </summary>
    internal int gdef() {
        return 64;
    }
}
