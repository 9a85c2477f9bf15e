/// <summary>
/// Pairs an access mode built from a size with a byte source. The size-only constructor uses the
/// shared default source, and the other builds one from the given bytes through
/// DefaultSource3.FromBytes.
/// </summary>
internal sealed class BufferAdapter : IdentifiedObject {
    private readonly AccessMode mode;

    private readonly ByteBlob source;

    public static readonly AccessMode DefaultBuffer = AccessMode.FromSize(512);

    public static readonly ByteBlob DefaultSource = DefaultSource3.Default;

    public BufferAdapter(int size) {
        mode = AccessMode.FromSize(size);
        source = DefaultSource;
    }

    public BufferAdapter(int size, byte[] data) {
        mode = AccessMode.FromSize(size);
        source = DefaultSource3.FromBytes(data);
    }
}
