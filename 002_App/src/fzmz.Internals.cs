/*
 * Finishes the job started by RunUploadAsync: one method downloads the result into memory through
 * the shared client, and the other starts the release request in the background.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

public sealed partial class UploadForm2
{
    private async Task<bool> DownloadToBufferAsync(string url)
    {
        this.statusLabel.Text = StringTable5.Get(2012241778);
        this.detailLabel.Text = null;

        // The result is kept only when the download succeeds.
        var buffer = new MemoryStream();

        if (!await FileDownloader.DownloadAsync(httpClient, url, buffer, this,
            null, cancellation.Token))
        {
            hasFailed = true;
            this.statusLabel.Text = StringTable5.Get(1429128314);
            this.detailLabel.Text = null;
            this.actionButton.Text = StringTable5.Get(544512644);
            return false;
        }

        // Rewound so that whoever reads the stored result starts at its first byte.
        buffer.Position = 0;

        SetDownloadedContent(buffer);

        return true;
    }

    /// <summary>
    /// Returns true once the release has been started, not when it finishes; the call runs detached
    /// and WaitWithTimeoutAsync caps it at 30 seconds.
    /// </summary>
    private async Task<bool> SubmitDownloadAsync(Guid sessionId)
    {
        var credentials = await MsalAuthService.GetCredentialsAsync(StringCache.LookupString(-1645110503), false);

        if (credentials.Item1 is null)
        {
            return false;
        }

        releaseRequest.Credentials.SetBearerToken(credentials.Item1);
        releaseRequest.SetSessionId(sessionId);

        AsyncRunner.Forget(WaitWithTimeoutAsync());

        return true;
    }
}
