internal sealed class MpiLayout
{
    private readonly int _bitLength;

    private readonly int _width;

    private readonly int _halfWidth;

    private readonly int _step;

    private readonly int _shift;

    private readonly int _flags;

    private readonly dzb _helper;

    private readonly int _blockBytes;

    private readonly int _byteLength;

    private readonly int _doubleWordCount32;

    private readonly int _wordCount64;

    private readonly int _doubleWordCount64;

    internal MpiLayout(int bitLength, int width, int step, int blockBits, int shift, int flags)
    {
        _bitLength = bitLength;
        _width = width;
        _step = step;
        _shift = shift;
        _flags = flags;
        // Integer division truncates, so an odd width such as 7 gives a half width of 3. blockBits
        // is likewise cut down to whole bytes.
        _halfWidth = _width / 2;
        _blockBytes = blockBits / 8;
        // Worked example for bitLength 255: (255 + 7) >> 3 = 32 bytes, (510 + 31) >> 5 = 16 32-bit
        // words for a double-length value, (255 + 63) >> 6 = 4 64-bit words, and (510 + 63) >> 6 =
        // 8 64-bit words. Each shift is a division that rounds up to whole units.
        _byteLength = (bitLength + 7) >> 3;
        _doubleWordCount32 = (2 * bitLength + 31) >> 5;
        _wordCount64 = (bitLength + 63) >> 6;
        _doubleWordCount64 = (2 * bitLength + 63) >> 6;
        _helper = new dzb(bitLength);
    }
}
