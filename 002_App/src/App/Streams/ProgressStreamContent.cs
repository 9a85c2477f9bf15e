/*
 * HTTP content that copies a stream to the request body in chunks of bufferSize bytes. After each
 * chunk it reports the bytes sent so far together with the source length. The source's Length
 * feeds both the declared content length and the reports, so the source must support Length. The
 * content owns the source and disposes it after serializing as well as when the content itself is
 * disposed.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace App.Streams
{
    internal sealed class ProgressStreamContent : StreamContent
    {
        internal readonly Stream source;

        private readonly int bufferSize;

        private readonly IProgress<Tuple<long, long>> progress;

        internal bool isDisposed;

        /// <summary>
        /// Uses 8192-byte chunks when no size is given.
        /// </summary>
        public ProgressStreamContent(Stream stream, IProgress<Tuple<long, long>> progressReporter)
            : this(stream, 8192, progressReporter)
        {
        }

        public ProgressStreamContent(Stream stream, int size, IProgress<Tuple<long, long>> progressReporter)
            : base(stream, size)
        {
            if (stream == null)
            {
                throw new ArgumentNullException();
            }
            // A buffer size of zero or less is rejected before any field is set.
            if (size <= 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            source = stream;
            this.bufferSize = size;
            this.progress = progressReporter;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                source.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override async Task SerializeToStreamAsync(Stream stream, System.Net.TransportContext context)
        {
            ns60.EditorUtilities.ThrowIfDisposed(this);
            byte[] buffer = new byte[bufferSize];
            // Read once up front, so every report pairs the running total with the same total.
            long totalLength = source.Length;
            int uploaded = 0;
            // The using disposes the source when the copy ends or throws.
            using (source)
            {
                int read;
                while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                {
                    uploaded += read;
                    // Reported before each write, so the figures count bytes read: a 20000-byte
                    // source in 8192-byte chunks reports 8192, 16384 and 20000, each paired with
                    // 20000.
                    progress.Report(new Tuple<long, long>(uploaded, totalLength));
                    await stream.WriteAsync(buffer, 0, read);
                }
            }
        }

        protected override bool TryComputeLength(out long length)
        {
            // Always succeeds with the source length, so the size is declared before sending.
            length = source.Length;
            return true;
        }
    }
}
