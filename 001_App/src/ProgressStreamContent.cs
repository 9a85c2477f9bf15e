/*
 * HTTP content that copies a stream to the destination in chunks the size of bufferSize. After
 * each read it reports a pair of values: bytes sent so far and the stream's total length.
 */
using System.Net;
using System.Net.Http;

internal sealed partial class ProgressStreamContent : StreamContent
{
	private readonly Stream content;

	private readonly int bufferSize;

	private readonly IProgress<Tuple<long, long>> progress;

	private bool serialized;

	public ProgressStreamContent(Stream stream, int size, IProgress<Tuple<long, long>> uploadProgress)
		: base(stream, size)
	{
		if (stream == null)
		{
			throw new ArgumentNullException();
		}
		// A size of zero or less throws ArgumentOutOfRangeException, because the copy loop needs a
		// buffer of at least one byte.
		if (size <= 0)
		{
			throw new ArgumentOutOfRangeException();
		}
		content = stream;
		bufferSize = size;
		progress = uploadProgress;
	}

	protected override async Task SerializeToStreamAsync(Stream destination, TransportContext? transportContext)
	{
		dkky();
		byte[] buffer = new byte[bufferSize];
		// Length is read once before the loop, so the stream must support Length. This value is
		// the second item of every report.
		long length = content.Length;
		long uploaded = 0;
		// The using block disposes the source stream when copying ends or fails.
		using (content)
		{
			int read;
			while ((read = content.Read(buffer, 0, buffer.Length)) > 0)
			{
				uploaded += read;
				// The report comes before the chunk is written. For example, a 10000-byte stream
				// with a 4096-byte buffer reports (4096, 10000), then (8192, 10000), then (10000,
				// 10000).
				progress?.Report(new Tuple<long, long>(uploaded, length));
				await destination.WriteAsync(buffer, 0, read).ConfigureAwait(false);
			}
		}
	}

	protected override bool TryComputeLength(out long length)
	{
		// The length always comes from the stream, so the method always reports that it is known.
		length = content.Length;
		return true;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			content.Dispose();
		}
		base.Dispose(disposing);
	}
}
