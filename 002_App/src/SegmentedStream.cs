internal sealed partial class SegmentedStream : ReadOnlyByteStream {
    private readonly RangeReader parser;
    private readonly bool aligned;
    /// <summary>
    /// Updated from each source as it runs out, so it holds the value of the most recent finished
    /// source.
    /// </summary>
    private int padBits;
    private IReadableSource currentSource;
    private System.IO.Stream currentStream;
    /// <summary>
    /// True until the first source is fetched; once it is false, a null current stream means all
    /// sources are used up.
    /// </summary>
    private bool first = true;
    internal SegmentedStream(RangeReader parser, bool aligned) {
        this.parser = parser;
        this.aligned = aligned;
    }
    public override int Read(byte[] buffer, int offset, int count) {
        StreamCopyHelper.bgaq(buffer, offset, count);
        return Read(System.MemoryExtensions.AsSpan<byte>(buffer, offset, count));
    }
    public override int Read(System.Span<byte> buffer) {
        // An empty request returns 0 without fetching any source.
        if (buffer.IsEmpty) {
            return 0;
        }
        if (currentStream == null) {
            // After the last source ends, currentStream is null and first is false, so every later
            // read returns 0.
            if (!first) {
                return 0;
            }
            currentSource = gdel();
            if (currentSource == null) {
                return 0;
            }
            first = false;
            currentStream = currentSource.GetStream();
        }
        int total = 0;
        // Keeps reading until the buffer is full, moving across sources; e.g. a 10-byte request
        // over sources of 4 and 8 bytes reads 4 bytes, gets 0, switches sources, reads 6 more and
        // returns 10.
        while (true) {
            int read = currentStream.Read(buffer.Slice(total));
            if (read > 0) {
                total += read;
                if (total != buffer.Length) {
                    continue;
                }
                return total;
            }
            // A zero read means the current source has ended; its pad bits are recorded before the
            // next source is fetched.
            padBits = currentSource.GetPadBits();
            currentSource = gdel();
            if (currentSource == null) {
                // Clearing the stream marks the end of data; the total returned may be smaller
                // than the request, or zero.
                currentStream = null;
                return total;
            }
            currentStream = currentSource.GetStream();
        }
    }
    public override int ReadByte() {
        if (currentStream == null) {
            if (!first) {
                return -1;
            }
            currentSource = gdel();
            if (currentSource == null) {
                return -1;
            }
            first = false;
            currentStream = currentSource.GetStream();
        }
        // Passes over empty sources until a byte is found or no source is left.
        while (true) {
            int value = currentStream.ReadByte();
            if (value >= 0) {
                return value;
            }
            padBits = currentSource.GetPadBits();
            currentSource = gdel();
            if (currentSource == null) {
                currentStream = null;
                return -1;
            }
            currentStream = currentSource.GetStream();
        }
    }
}
