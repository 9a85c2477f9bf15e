/// <summary>
/// Byte sink that works on a private copy of the given data.
/// </summary>
internal sealed partial class ByteStreamSource : IByteSink2
{
    private readonly byte[] _data;
    private bool _finished;
    private FixedLengthBytes? _fixedBytes;
    private EncodedPublicKey? _publicKey;
    private readonly SourceState _state = new SourceState();

    /// <exception cref="ArgumentNullException"><paramref name="data"/> is <see langword="null"/>.</exception>
    public ByteStreamSource(byte[] data)
    {
        if (data == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644706020));
        }
        // The data is cloned, so later changes by the caller do not reach this sink.
        _data = (byte[])data.Clone();
    }
}
