/*
 * Base for forward-only, read-only streams. It seals every seek, length, position, write and flush
 * member to throw or do nothing, so subclasses supply only reading. CanRead turns false once Close
 * has run.
 */
using System;
using System.IO;

namespace App.Base
{
    internal abstract class ReadOnlyStreamBase : Stream
    {
        /// <summary>
        /// Set by Close and never reset, so a closed stream stays unreadable.
        /// </summary>
        private bool isClosed;

        public sealed override bool CanRead => !isClosed;

        public sealed override bool CanSeek => false;

        public sealed override bool CanWrite => false;

        public override void Close()
        {
            // Set before base.Close, so CanRead already reports false while the base close and any
            // Dispose overrides run.
            isClosed = true;
            base.Close();
        }

        /// <summary>
        /// Nothing is ever written, so there is nothing to flush and no exception is thrown.
        /// </summary>
        public sealed override void Flush()
        {
        }

        public sealed override long Length => throw new NotSupportedException();

        public sealed override long Position
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public sealed override long Seek(long offset, SeekOrigin loc)
        {
            throw new NotSupportedException();
        }

        public sealed override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        public sealed override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }
    }
}
