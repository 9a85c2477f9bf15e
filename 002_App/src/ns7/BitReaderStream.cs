/*
 * Stream reader that keeps one byte of look-ahead in currentByte, fetched by a helper. A zero byte
 * must be followed by another zero or an IOException is thrown; after that, currentByte becomes -1
 * and OnDisposing runs. With useBitAlignment off, multi-byte reads return the look-ahead byte
 * first and fill the rest from the inner stream.
 */
using System.IO;

namespace ns7
{
    internal sealed class BitReaderStream : App.Serializers.BitStreamBase
    {
        /// <summary>
        /// Holds the next byte, or -1 once the end has been reached.
        /// </summary>
        private int currentByte;

        internal bool useBitAlignment = true;

        internal BitReaderStream(Stream stream, int count)
            : base(stream, count)
        {
            // Primes the look-ahead and checks it at once, so input that starts with the end
            // marker is detected during construction.
            currentByte = Matching.EditorUtilities.ReadNextByte(this);
            TryReadNext();
        }

        internal bool TryReadNext()
        {
            if (currentByte == 0)
            {
                if (Matching.EditorUtilities.ReadNextByte(this) != 0)
                {
                    throw new IOException("1");
                }
                currentByte = -1;
                OnDisposing(true);
                return true;
            }
            // Negative means the end was already reached; any positive byte means reading
            // continues.
            return currentByte < 0;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (!useBitAlignment && count > 1)
            {
                if (currentByte < 0)
                {
                    return 0;
                }
                // Reads into the slots after offset, because the first slot takes the look-ahead
                // byte: for count 4, up to 3 bytes come from the inner stream and the result is up
                // to 4.
                int read = innerStream.Read(buffer, offset + 1, count - 1);
                if (read <= 0)
                {
                    throw new EndOfStreamException();
                }
                buffer[offset] = (byte)currentByte;
                currentByte = Matching.EditorUtilities.ReadNextByte(this);
                return read + 1;
            }
            return base.Read(buffer, offset, count);
        }

        public override int ReadByte()
        {
            // In aligned mode the end check runs first; once it has ended, -1 is returned.
            if (useBitAlignment && TryReadNext())
            {
                return -1;
            }
            int result = currentByte;
            // Refills the look-ahead before returning the byte read earlier.
            currentByte = Matching.EditorUtilities.ReadNextByte(this);
            return result;
        }
    }
}
