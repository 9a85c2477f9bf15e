/*
 * Base holding a linked handler and a stream, with a nested read-only stream over a 512-byte
 * buffer. Only buffered bytes before end are handed out, and the constructor sets end 22 bytes
 * short of what it first reads. Reads refill through RefillBuffer when the readable part runs out.
 */
using System;
using System.IO;

internal abstract partial class ZipArchiveBase
{
    private readonly LinkedHandler handler;
    private Stream stream;

    internal ZipArchiveBase(LinkedHandler handler)
    {
        this.handler = handler;
    }

    internal sealed partial class ZipEndStream : ReadOnlyByteStream
    {
        private readonly Stream source;
        private int position;
        private int end;
        private readonly byte[] buffer = new byte[512];

        internal ZipEndStream(Stream source)
        {
            int count = StreamUtil.ReadAll(source, buffer);
            // Fewer than 22 bytes cannot cover the withheld tail, so construction throws
            // EndOfStreamException.
            if (count < 22)
            {
                throw new EndOfStreamException();
            }
            this.source = source;
            position = 0;
            // Example: a full first read of 512 bytes gives end 490, so bytes 0 to 489 are
            // readable and 490 to 511 stay held back.
            end = count - 22;
        }

        public override int Read(byte[] data, int offset, int count)
        {
            StreamUtil.ValidateArguments(data, offset, count);
            return Read(data.AsSpan(offset, count));
        }

        public override int Read(Span<byte> destination)
        {
            int available = end - position;
            int copied = 0;
            int remaining = destination.Length;
            // While more is wanted than is buffered, copies all that is available and refills; a
            // refill below 1 returns the short count copied so far.
            while (remaining > available)
            {
                buffer.AsSpan(position, available).CopyTo(destination.Slice(copied));
                position += available;
                copied += available;
                remaining -= available;
                if ((available = RefillBuffer()) < 1)
                {
                    return copied;
                }
            }
            // The rest now fits in the buffered range, so one copy finishes the read.
            buffer.AsSpan(position, remaining).CopyTo(destination.Slice(copied));
            position += remaining;
            return copied + remaining;
        }

        public override int ReadByte()
        {
            // Returns -1 only when the buffer is used up and a refill yields nothing.
            if (position >= end && RefillBuffer() < 1)
            {
                return -1;
            }
            return buffer[position++];
        }
    }
}
