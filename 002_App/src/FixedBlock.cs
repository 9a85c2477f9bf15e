/// <summary>
/// Block of exactly <see cref="BlockSize"/> bytes.
/// </summary>
internal sealed class FixedBlock : FlaggedValue
{
    /// <summary>
    /// The buffer is always BlockSize bytes, 56, no matter which constructor runs.
    /// </summary>
    private readonly byte[] _data = new byte[BlockSize];

    public FixedBlock(byte[] source, int offset) : base(false)
    {
        // This overload does not check the length; a source shorter than offset + 56 makes
        // Array.Copy throw.
        Array.Copy(source, offset, _data, 0, BlockSize);
    }

    /// <exception cref="ArgumentException"><paramref name="source"/> is not <see cref="BlockSize"/> bytes long.</exception>
    public FixedBlock(ReadOnlySpan<byte> source) : base(false)
    {
        // Only an exact length of 56 is accepted, so both longer and shorter spans are rejected.
        if (source.Length != BlockSize)
        {
            throw new ArgumentException(StringCache.LookupString(-1644708193) + BlockSize.ToString(),
                StringCache.LookupString(-1644705480));
        }
        source.CopyTo(_data);
    }

    /// <exception cref="EndOfStreamException">The stream ends before a whole block was read.</exception>
    public FixedBlock(Stream stream) : base(false)
    {
        // A short read means the stream ended early; the partly filled buffer is not kept.
        if (BlockSize != StreamCopyHelper.ReadFully(stream, _data))
        {
            throw new EndOfStreamException(StringCache.LookupString(-1644705491));
        }
    }

    public static readonly int BlockSize = 56;
}
