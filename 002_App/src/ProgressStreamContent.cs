/*
 * Uploads a stream as HTTP content in fixed-size chunks and reports progress as (bytes sent so
 * far, total stream length) after each chunk is read. The length argument is the chunk size, not
 * the content size. For a 10000-byte stream with length 4096, the reports are 4096/10000,
 * 8192/10000 and 10000/10000.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

sealed partial class ProgressStreamContent : StreamContent
{
    private readonly Stream Content;
    private readonly int Length;
    private readonly IProgress<Tuple<long, long>> Progress;
    private bool Initialized;

    public ProgressStreamContent(Stream content, int length, IProgress<Tuple<long, long>> progress) : base(content, length)
    {
        object obj = content;
        if (obj == null)
        {
            throw new ArgumentNullException();
        }

        // A zero or negative chunk size would leave no buffer to read into, so it is refused.
        if (length <= 0)
        {
            throw new ArgumentOutOfRangeException();
        }

        Content = content;
        Length = length;
        Progress = progress;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            Content.Dispose();
        }

        base.Dispose(disposing);
    }

    protected override async Task SerializeToStreamAsync(Stream stream, TransportContext context)
    {
        PrepareContent();
        // The buffer is allocated once and reused for every chunk.
        byte[] buffer = new byte[Length];
        long size = Content.Length;
        int uploaded = 0;

        // The using block disposes the source stream once it is fully copied, so this content can
        // be serialized only once.
        using (Content)
        {
            while (true)
            {
                int read = Content.Read(buffer, 0, buffer.Length);
                if (read <= 0)
                {
                    break;
                }

                uploaded += read;
                // Progress is reported before the chunk is written, so a report can run ahead of a
                // write that then fails.
                Progress?.Report(new Tuple<long, long>(uploaded, size));
                await stream.WriteAsync(buffer, 0, read).ConfigureAwait(false);
            }
        }
    }

    protected override bool TryComputeLength(out long length)
    {
        // Reports the source stream's full length, not the chunk size.
        length = Content.Length;
        return true;
    }
}
