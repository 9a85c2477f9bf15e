/*
 * Streams the body of an HTTP GET response into a caller's stream and returns whether the status
 * code was successful. On failure it logs the status and reports it through the optional IProgress
 * as a zero percent with localized text. Large bodies of known length are copied in chunks, with a
 * percentage and a byte count reported after each chunk.
 */
using System;
using System.Buffers;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

internal static class FileDownloader
{
    public static async Task<bool> DownloadAsync(HttpClient client, string url, Stream destination, IProgress<Tuple<int, string>> progress, ILogger logger, CancellationToken cancellation)
    {
        HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, url);
        // ResponseHeadersRead returns as soon as the headers arrive, so the body is then read as a
        // stream rather than buffered whole first.
        using (HttpResponseMessage response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellation).ConfigureAwait(false))
        {
            if (!response.IsSuccessStatusCode)
            {
                logger?.LogDebug(Localizer2.GetString(517810128) + ((int)response.StatusCode).ToString() + Localizer2.GetString(909078031) + response.StatusCode.ToString());
                progress?.Report(new Tuple<int, string>(0, Localizer2.GetString(2086160459) + ((int)response.StatusCode).ToString() + Localizer2.GetString(789930183) + response.StatusCode.ToString()));
                return false;
            }

            long? contentLength = response.Content.Headers.ContentLength;
            // With no progress sink, no known length, or a body of 65536 bytes or less, the body
            // is copied in a single call with no progress reports.
            if (progress == null || !contentLength.HasValue || contentLength.GetValueOrDefault() <= 65536L)
            {
                Stream source = await response.Content.ReadAsStreamAsync(cancellation).ConfigureAwait(false);
                await source.CopyToAsync(destination);
                return true;
            }

            using (Stream source = await response.Content.ReadAsStreamAsync(cancellation).ConfigureAwait(false))
            {
                // A 64 KiB buffer is rented from the shared pool for the loop and handed back
                // after it.
                byte[] buffer = ArrayPool<byte>.Shared.Rent(65536);
                int total = 0;
                int read;
                while ((read = await source.ReadAsync(buffer, 0, buffer.Length, cancellation).ConfigureAwait(false)) != 0)
                {
                    await destination.WriteAsync(buffer, 0, read, cancellation).ConfigureAwait(false);
                    total += read;
                    // The percentage is bytes so far over Content-Length times 100, truncated:
                    // 98304 of 200000 bytes gives 49.152, which is reported as 49.
                    progress?.Report(new Tuple<int, string>(
                        (int)((double)total / (double)contentLength.Value * 100.0),
                        Localizer2.GetString(2077627782) + NumberFormatter.Format(total, Localizer2.GetString(15075369)) + Localizer2.GetString(1426870803) + NumberFormatter.Format(contentLength.Value, Localizer2.GetString(234224570))));
                }
                ArrayPool<byte>.Shared.Return(buffer, false);
            }
            return true;
        }
    }
}
