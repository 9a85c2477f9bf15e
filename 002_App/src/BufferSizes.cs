/// <summary>
/// Static size constants. The three block sizes are all 32, and the minimum, maximum and total
/// sizes come from CryptoConstants2 bit counts, with the total being TagBits plus IvBits.
/// </summary>
internal static class BufferSizes {
    public static readonly int SmallBlock = 32;

    public static readonly int MediumBlock = 32;

    public static readonly int LargeBlock = 32;

    public static readonly int MinimumSize = CryptoConstants2.KeyBits;

    public static readonly int MaximumSize = CryptoConstants2.IvBits;

    public static readonly int TotalSize = CryptoConstants2.TagBits + CryptoConstants2.IvBits;
}
