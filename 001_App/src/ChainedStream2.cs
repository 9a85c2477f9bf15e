using System;
using System.IO;

/// <summary>
/// Read-only stream that joins, in order, the streams of the items dukt returns.
/// </summary>
internal sealed class ChainedStream2 : ReadOnlyByteStream {
    internal ChainedStream2(ServiceContext context, bool option) {
		this.context = context;
		this.option = option;
    }
    public override int Read(byte[] buffer, int offset, int count) {
		StreamUtil.bbqo(buffer, offset, count);
        return this.Read(buffer.AsSpan(offset, count));
    }
    public override int Read(Span<byte> buffer) {
        // An empty buffer returns 0 without fetching the first item.
        if (buffer.IsEmpty) {
            return 0;
        }
		if (currentStream is null) {
            // Once the chain has started, a null stream means every item has been read.
            if (!atStart) {
                return 0;
            }
			current = dukt();
            if (current is null) {
                return 0;
            }
			atStart = false;
            currentStream = current.__ne4441eccedbcd2d95b2927ff();
        }
        int total = 0;
        // Fills the whole buffer if it can, moving to the next item whenever a stream returns 0.
        // For example, a 10-byte read over items of 4 and 8 bytes returns 10 in one call.
        while (true) {
            int read = currentStream.Read(buffer.Slice(total, buffer.Length - total));
            if (read > 0) {
                total += read;
                if (total != buffer.Length) {
                    continue;
                }
                return total;
            }
			previous = current.__ne4441eccedbcd2d95b2927ff();
            current = dukt();
            if (current is null) {
				// With atStart already false, clearing currentStream makes every later read report
				// end of stream.
				currentStream = null;
                return total;
            }
			currentStream = current.__ne4441eccedbcd2d95b2927ff();
        }
    }
    public override int ReadByte() {
		if (currentStream is null) {
            if (!atStart) {
                return -1;
            }
			current = dukt();
            if (current is null) {
                return -1;
            }
			atStart = false;
            currentStream = current.__ne4441eccedbcd2d95b2927ff();
        }
        // Moves across items the same way as Read and returns -1 only after the last item is
        // exhausted.
        while (true) {
            int value = currentStream.ReadByte();
            if (value >= 0) {
                return value;
            }
			previous = current.__ne4441eccedbcd2d95b2927ff();
            current = dukt();
            if (current is null) {
				currentStream = null;
                return -1;
            }
			currentStream = current.__ne4441eccedbcd2d95b2927ff();
        }
    }
	private readonly ServiceContext context;
	private readonly bool option;
	private System.IO.Stream previous;
	private IDerEncodable current;
	private System.IO.Stream currentStream;
	private bool atStart = true;
}
