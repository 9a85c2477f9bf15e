/*
 * A delegating stream: every capability, length, position, read, write, seek and flush member
 * forwards directly to the wrapped stream, so subclasses override only what they change. Closing
 * first hands the inner stream to a helper and then closes the wrapper itself.
 */
using System.IO;

namespace ns55
{
    internal class StreamWrapper : Stream
    {
        /// <summary>
        /// Set once in the constructor and never replaced; every member below calls through it, and
        /// no null check is made.
        /// </summary>
        protected internal readonly Stream innerStream;

        public StreamWrapper(Stream stream)
        {
            innerStream = stream;
        }

        public override bool CanRead => innerStream.CanRead;

        public override bool CanSeek => innerStream.CanSeek;

        public override bool CanWrite => innerStream.CanWrite;

        public override long Length => innerStream.Length;

        public override long Position
        {
            get
            {
                return innerStream.Position;
            }
            set
            {
                innerStream.Position = value;
            }
        }

        public override void Close()
        {
            // The inner stream is handled before base.Close, which disposes this wrapper.
            ns60.EditorUtilities.CloseInnerStream(innerStream);
            base.Close();
        }

        public override void Flush()
        {
            innerStream.Flush();
        }

        public override long Seek(long offset, SeekOrigin loc)
        {
            return innerStream.Seek(offset, loc);
        }

        public override void SetLength(long value)
        {
            innerStream.SetLength(value);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // Passes back whatever the inner stream returns, including short reads and 0 at the
            // end.
            return innerStream.Read(buffer, offset, count);
        }

        public override int ReadByte()
        {
            return innerStream.ReadByte();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            innerStream.Write(buffer, offset, count);
        }

        public override void WriteByte(byte value)
        {
            innerStream.WriteByte(value);
        }
    }
}
