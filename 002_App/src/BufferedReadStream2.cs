/*
 * Wraps a readable stream and keeps a length-bytes count, a buffer size, a caller-supplied buffer
 * and an ownership flag. Disposal depends on that flag: an owned stream goes through
 * DisposeStream, and otherwise disposal is left to the base class.
 */
using System;
using System.IO;

class BufferedReadStream2 : StreamWrapperBase2
{
    private readonly int LengthBytes;
    private readonly int BufferSize;
    private readonly bool OwnsStream;
    private readonly byte[] Buffer;

    internal BufferedReadStream2(Stream stream, int lengthBytes, int bufferSize, bool ownsStream, byte[] buffer) : base(stream)
    {
        // A stream that cannot be read is rejected here, before any field is set, so every
        // instance wraps a readable stream.
        bool flag = !stream.CanRead;
        if (flag)
        {
            throw new ArgumentException(StringCache.LookupString(-1645108319), StringCache.LookupString(-1645108228));
        }
        LengthBytes = lengthBytes;
        BufferSize = bufferSize;
        OwnsStream = ownsStream;
        Buffer = buffer;
    }

    protected override void Dispose(bool disposing)
    {
        // When the stream is owned, DisposeStream is called instead of base.Dispose, not as well
        // as it.
        if (OwnsStream)
        {
            DisposeStream(disposing);
        }
        else
        {
            base.Dispose(disposing);
        }
    }
}
