/*
 * Runs one upload job from a form. It signs the user in through MsalAuthService and registers the
 * file with uploadRequest, sending the name, length, MD5 hash, optional metadata and content kind.
 * Then it either PUTs the bytes to the returned upload URL, registers a session and polls
 * statusRequest until the job settles, or downloads a ready result at once. Every failure path
 * sets hasFailed and writes statusLabel, detailLabel and actionButton before returning. Closing
 * the form cancels the shared token, which stops the requests and the polling loop that use it,
 * and Report marshals progress onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Streams;

public sealed partial class UploadForm2 : Form, IProgress<Tuple<int, string>>
{
    /// <summary>
    /// One client is shared by every form instance for the PUT upload and the result download, so
    /// its default headers are set only once, in the static constructor.
    /// </summary>
    private static readonly HttpClient httpClient;

    private readonly string fileName;
    /// <summary>
    /// When set, this stream is the upload source instead of reading fileName from disk, and
    /// fileName is then only sent as the name parameter.
    /// </summary>
    private readonly MemoryStream sourceStream;
    private readonly ConnectionOptions18 connectionOptions;
    private readonly DialogOptions dialogOptions;
    private readonly ContentKind contentKind;
    /// <summary>
    /// These request objects live as long as the form; each gets a fresh bearer token (and an id
    /// where it needs one) just before it is executed.
    /// </summary>
    private readonly EncryptedStageTask uploadRequest;
    private readonly StateSnapshot sessionRequest;
    private readonly ProgressRunner statusRequest;
    private readonly ProgressRefInvoker releaseRequest;
    /// <summary>
    /// Cancelled in OnFormClosing; the upload, session, status and download calls take its token,
    /// but the release call deliberately uses its own timeout.
    /// </summary>
    private readonly CancellationTokenSource cancellation = new CancellationTokenSource();

    private MemoryStream downloadedContent;

    private bool started;
    private bool busy;
    /// <summary>
    /// Set on every path that stops the job early, always together with the status, detail and
    /// button texts.
    /// </summary>
    private bool hasFailed;

    /// <summary>
    /// (0, 1) is the resting value restored after each phase; (25, 5) is in place only while the
    /// content is being PUT and (75, 4) only while the result downloads.
    /// </summary>
    private UnitRatio progressScale = new UnitRatio(0, 1);

    private IContainer components;
    private Label statusLabel;
    private Label detailLabel;
    private Button actionButton;
    private ProgressBar progressBar;
    private LinkLabel helpLink;

    /// <summary>
    /// Builds the User-Agent once: the TimerResolution name with one substring replaced, then a
    /// separator, then the version.
    /// </summary>
    static UploadForm2()
    {
        httpClient = new HttpClient();

        var userAgent = TimerResolution.GetName().Replace(
            StringTable5.Get(1621556327),
            StringTable5.Get(1861231312))
            + StringTable5.Get(1448915924)
            + TimerResolution.GetVersion();
        httpClient.DefaultRequestHeaders.Add(StringTable5.Get(209892332), userAgent);
    }

    /// <summary>
    /// Path variant: the content is read from fileName on disk, both for hashing and for the PUT.
    /// </summary>
    public UploadForm2(string fileName, ConnectionOptions18 connectionOptions, DialogOptions dialogOptions, ContentKind contentKind)
        : this(connectionOptions, dialogOptions, contentKind)
    {
        this.fileName = fileName;
    }

    /// <summary>
    /// In-memory variant: sourceStream supplies the content and fileName is passed through
    /// unchanged as the name.
    /// </summary>
    public UploadForm2(string fileName, MemoryStream sourceStream, ConnectionOptions18 connectionOptions, DialogOptions dialogOptions, ContentKind contentKind)
        : this(connectionOptions, dialogOptions, contentKind)
    {
        this.fileName = fileName;
        this.sourceStream = sourceStream;
    }

    private UploadForm2(ConnectionOptions18 connectionOptions, DialogOptions dialogOptions, ContentKind contentKind)
    {
        // Must run first, because the lines below touch helpLink and the labels that it creates.
        InitializeComponent();

        if (Application.IsDarkModeEnabled)
        {
            // A lighter link colour so the help link stays readable on a dark background.
            this.helpLink.LinkColor = Color.FromArgb(0X78, 0XAF, 0XFF);
        }

        this.connectionOptions = connectionOptions;
        this.dialogOptions = dialogOptions;
        this.contentKind = contentKind;
        // Labels start empty; each phase of RunUploadAsync writes its own text.
        this.statusLabel.Text = null;
        this.detailLabel.Text = null;
        uploadRequest = new EncryptedStageTask(null, this);
        sessionRequest = new StateSnapshot(null, this);
        statusRequest = new ProgressRunner(null, this);
        releaseRequest = new ProgressRefInvoker(null, this);
    }

    protected override void OnFormClosing(FormClosingEventArgs a)
    {
        // Cancelling before the base call lets any awaited request or delay in RunUploadAsync
        // observe cancellation as soon as the form starts closing.
        cancellation.Cancel();
        base.OnFormClosing(a);
    }

    protected override async void OnShown(EventArgs a)
    {
        base.OnShown(a);

        // The try/catch in RunUploadAsync handles failures, so a fault does not escape this async
        // void handler.
        await RunUploadAsync();
    }

    /// <summary>
    /// Progress can arrive from background threads during the PUT and the download; BeginInvoke
    /// queues UpdateProgress on the UI thread without blocking the caller.
    /// </summary>
    public void Report(Tuple<int, string> a)
    {
        if (this.progressBar.InvokeRequired)
        {
            this.progressBar.BeginInvoke(new MethodInvoker(() => UpdateProgress(a)));
            return;
        }

        UpdateProgress(a);
    }

    protected override void Dispose(bool a)
    {
        if (a && (components is not null))
        {
            components.Dispose();
        }

        base.Dispose(a);
    }

    /// <summary>
    /// Returns true only when the server answers with a success status; on any other outcome it
    /// sets the failure texts itself, so the caller just stops.
    /// </summary>
    private async Task<bool> PutContentAsync(string url)
    {
        this.statusLabel.Text = StringTable5.Get(1211234436);
        this.detailLabel.Text = null;

        // Opened only when there is no in-memory source and the file still exists; the using keeps
        // it open until the PUT completes.
        using var file = this.sourceStream is null
            && File.Exists(fileName)
            ? File.OpenRead(fileName) : null;

        StreamContent content;

        if (this.sourceStream is not null)
        {
            // Both branches wrap the source in ProgressStreamContent so upload progress flows back
            // through Report, but each adds its own pair of headers.
            content = new ProgressStreamContent(this.sourceStream, new StreamProgress(this));

            content.Headers.Add(StringTable5.Get(374798204), StringTable5.Get(695398276));
            content.Headers.Add(StringTable5.Get(2100411823), StringTable5.Get(928045678));
        }
        else if (file is not null)
        {
            content = new ProgressStreamContent(file, new StreamProgress(this));

            content.Headers.Add(StringTable5.Get(1345265628), StringTable5.Get(456784783));
            content.Headers.Add(StringTable5.Get(1643188635), StringTable5.Get(1852930798));
        }
        else
        {
            // Neither an in-memory stream nor a readable file is available, for example because
            // the file was removed after it was hashed.
            hasFailed = true;
            this.statusLabel.Text = StringTable5.Get(578654017);
            this.detailLabel.Text = StringTable5.Get(1364331926);
            this.actionButton.Text = StringTable5.Get(1072098194);
            return false;
        }

        var response = await httpClient.PutAsync(url, content, cancellation.Token);

        // Reports the cancelled state rather than treating the response as an ordinary failure.
        if (cancellation.IsCancellationRequested)
        {
            hasFailed = true;
            this.statusLabel.Text = StringTable5.Get(2054781104);
            this.detailLabel.Text = StringTable5.Get(1358310054);
            this.actionButton.Text = StringTable5.Get(856695838);
            return false;
        }

        if (!response.IsSuccessStatusCode)
        {
            hasFailed = true;
            this.statusLabel.Text = StringTable5.Get(1152192164);
            // Shows the HTTP status code name as the detail.
            this.detailLabel.Text = response.StatusCode.ToString();
            this.actionButton.Text = StringTable5.Get(1383618264);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Gets a fresh token and registers the session for the uploaded id; if no token comes back it
    /// returns false without changing the UI.
    /// </summary>
    private async Task<bool> RegisterSessionAsync(Guid sessionId)
    {
        this.statusLabel.Text = StringTable5.Get(582981593);
        this.detailLabel.Text = null;

        var credentials = await MsalAuthService.GetCredentialsAsync(StringCache.LookupString(-1645110503), false);

        if (credentials.Item1 is null)
        {
            return false;
        }

        sessionRequest.Credentials.SetBearerToken(credentials.Item1);
        sessionRequest.SetSessionId(sessionId);

        var result = await sessionRequest.ExecuteAsync(cancellation.Token);

        if (cancellation.IsCancellationRequested)
        {
            hasFailed = true;
            this.statusLabel.Text = StringTable5.Get(1634978537);
            this.detailLabel.Text = StringTable5.Get(703531113);
            this.actionButton.Text = StringTable5.Get(885719003);
            return false;
        }

        if (!result.IsSuccess())
        {
            hasFailed = true;
            this.statusLabel.Text = StringTable5.Get(1402804142);
            this.detailLabel.Text = result.GetErrorMessage();
            this.actionButton.Text = StringTable5.Get(1284440509);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Uses its own 30-second token instead of the form's, so the release call can still run after
    /// the form has been closed; its result is discarded.
    /// </summary>
    private async Task WaitWithTimeoutAsync()
    {
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(30));

        _ = await releaseRequest.ExecuteAsync(timeout.Token);
    }

    /// <summary>
    /// Progress milestones are 10, 15, 20 and 25 before the transfer, then 45, 50 and 75 during it,
    /// and 100 on success; each early return leaves the form open with its failure texts.
    /// </summary>
    private async Task RunUploadAsync()
    {
        try
        {
            this.statusLabel.Text = StringTable5.Get(1821830909);
            this.detailLabel.Text = null;

            ReportProgress(10);

            this.statusLabel.Text = StringTable5.Get(1322678158);
            this.detailLabel.Text = null;

            // A silent token request comes first; interactive sign-in runs only if the user is not
            // signed in or no token was returned, and then the token is requested again.
            var credentials = await MsalAuthService.GetCredentialsAsync(StringCache.LookupString(-1645110503), false);

            if (!MsalAuthService.GetState().IsSignedIn() || credentials.Item1 is null)
            {
                var signIn = await MsalAuthService.SignInAsync(this);

                if (!MsalAuthService.GetState().IsSignedIn())
                {
                    hasFailed = true;
                    this.statusLabel.Text = StringTable5.Get(504595224);
                    // Item2 of the sign-in result carries the reason that is appended to the
                    // detail.
                    this.detailLabel.Text = StringTable5.Get(379513183) + signIn.Item2;
                    this.actionButton.Text = StringTable5.Get(2033742979);
                    return;
                }

                credentials = await MsalAuthService.GetCredentialsAsync(StringCache.LookupString(-1645110503), false);

                if (credentials.Item1 is null)
                {
                    hasFailed = true;
                    this.statusLabel.Text = StringTable5.Get(506408229);
                    this.detailLabel.Text = StringTable5.Get(823217857) + credentials.Item2;
                    this.actionButton.Text = StringTable5.Get(108502000);
                    return;
                }
            }

            ReportProgress(15);

            this.statusLabel.Text = StringTable5.Get(983926634);
            this.detailLabel.Text = null;

            // The same token obtained here is later reused for every status poll.
            uploadRequest.Credentials.SetBearerToken(credentials.Item1);

            if (this.sourceStream is not null)
            {
                // Parameters are added in order: name, length, hash. The stream variant sends
                // fileName as given, while the file variant sends only its file-name part.
                uploadRequest.AddParameter(fileName);
                uploadRequest.AddParameter((int)sourceStream.Length);

                // HashData reads the stream to its end, so the position is saved and restored; for
                // example 0 → Length after hashing → back to 0, or the later PUT would send
                // nothing.
                var position = this.sourceStream.Position;

                uploadRequest.AddParameter(System.Security.Cryptography
                    .MD5.HashData(this.sourceStream));

                this.sourceStream.Position = position;
            }
            else
            {
                if (File.Exists(fileName))
                {
                    uploadRequest.AddParameter(Path.GetFileName(fileName));
                    uploadRequest.AddParameter((int)new System.IO.FileInfo(fileName).Length);

                    // A separate handle, used only for hashing and closed at the end of this
                    // block; PutContentAsync opens the file again.
                    using var file = File.OpenRead(fileName);

                    uploadRequest.AddParameter(System.Security.Cryptography
                        .MD5.HashData(file));
                }
                else
                {
                    hasFailed = true;
                    this.statusLabel.Text = StringTable5.Get(1955439945);
                    this.detailLabel.Text = StringTable5.Get(512122784);
                    this.actionButton.Text = StringTable5.Get(183230331);
                    return;
                }
            }

            ReportProgress(20);

            // connectionOptions is applied first and dialogOptions second, so dialog values
            // overwrite Name, Category and Shared; e.g. Name "A" then "B" leaves "B". Flags are
            // stored as byte 1 only when true, and Quality 0 is left out.
            var metadata = new Dictionary<Key, object>();

            if (this.connectionOptions is not null)
            {
                if (!string.IsNullOrEmpty(connectionOptions.Name))
                {
                    metadata[Key.Name] = connectionOptions.Name;
                }

                if (!string.IsNullOrEmpty(connectionOptions.Category))
                {
                    metadata[Key.Category] = connectionOptions.Category;
                }

                if (connectionOptions.Shared)
                {
                    metadata[Key.Shared] = (byte)1;
                }
            }

            if (this.dialogOptions is not null)
            {
                if (dialogOptions.Compress)
                {
                    metadata[Key.Compress] = (byte)1;
                }

                if (dialogOptions.Quality != 0)
                {
                    metadata[Key.Quality] = dialogOptions.Quality;
                }

                if (dialogOptions.Encrypt)
                {
                    metadata[Key.Encrypt] = (byte)1;
                }

                if (dialogOptions.Optimize)
                {
                    metadata[Key.Optimize] = (byte)1;
                }

                if (!string.IsNullOrEmpty(dialogOptions.Name))
                {
                    metadata[Key.Name] = dialogOptions.Name;
                }

                if (!string.IsNullOrEmpty(dialogOptions.Category))
                {
                    metadata[Key.Category] = dialogOptions.Category;
                }

                if (!string.IsNullOrEmpty(dialogOptions.Comment))
                {
                    metadata[Key.Comment] = dialogOptions.Comment;
                }

                if (dialogOptions.Shared)
                {
                    metadata[Key.Shared] = (byte)1;
                }
            }

            // Metadata is sent only if at least one entry was collected.
            if (metadata.Count > 0)
            {
                using var buffer = new MemoryStream();

                MetadataSerializer.Serialize(metadata, buffer);

                uploadRequest.AddMetadata(buffer.ToArray());
            }

            // The content kind is the last parameter, sent as a single byte.
            uploadRequest.AddParameter((byte)contentKind);

            this.statusLabel.Text = StringTable5.Get(1587413826);
            this.detailLabel.Text = null;

            var registration = await uploadRequest.ExecuteAsync(cancellation.Token);

            // On failure the server's error message is shown as the detail.
            if (registration.IsSuccess() is false)
            {
                hasFailed = true;
                this.statusLabel.Text = StringTable5.Get(1532388337);
                this.detailLabel.Text = registration.GetErrorMessage();
                this.actionButton.Text = StringTable5.Get(418935536);
                return;
            }

            ReportProgress(25);

            // The finally block below runs on every exit after a successful registration,
            // including early returns and exceptions.
            try
            {
                // Which link the registration returns decides the route: an upload link means
                // send, process and then download; only a download link means fetch at once;
                // neither is an error.
                if (registration.Value.UploadSasUri is not null)
                {
                    progressScale = new(25, 5);

                    if (!await PutContentAsync(registration.Value.UploadSasUri))
                    {
                        return;
                    }

                    progressScale = new(0, 1);

                    ReportProgress(45);

                    if (!await RegisterSessionAsync(registration.Value.Id))
                    {
                        return;
                    }

                    ReportProgress(50);

                    this.statusLabel.Text = StringTable5.Get(1229022711);
                    this.detailLabel.Text = null;

                    // Polls every 5 seconds; if the form closes during Task.Delay, the delay
                    // throws and the outer catch handles it.
                    while (true)
                    {
                        if (cancellation.IsCancellationRequested)
                        {
                            return;
                        }

                        await Task.Delay(5000, cancellation.Token);

                        // The token and id are set again before each poll, using the credentials
                        // captured before registration.
                        statusRequest.Credentials.SetBearerToken(credentials.Item1);
                        statusRequest.SetBlobId(registration.Value.Id);

                        var status = await statusRequest.ExecuteAsync(cancellation.Token);

                        if (cancellation.IsCancellationRequested)
                        {
                            hasFailed = true;
                            this.statusLabel.Text = StringTable5.Get(1911150827);
                            this.detailLabel.Text = StringTable5.Get(232883353);
                            this.actionButton.Text = StringTable5.Get(1135923114);
                            return;
                        }

                        if (status.IsSuccess() is false)
                        {
                            hasFailed = true;
                            this.statusLabel.Text = StringTable5.Get(1276153289);
                            this.detailLabel.Text = status.GetErrorMessage();
                            this.actionButton.Text = StringTable5.Get(94049238);
                            return;
                        }

                        // WorkState 3 or 20 keeps polling; 100 downloads the result and leaves the
                        // loop; any other value fails, with its own detail for 60 and 12 and
                        // otherwise a generic prefix followed by the number.
                        if (status.Value.WorkState is 3 or 20)
                        {
                            continue;
                        }

                        if (status.Value.WorkState is 100)
                        {
                            ReportProgress(75);

                            progressScale = new(75, 4);

                            if (!await DownloadToBufferAsync(status.Value.DownloadSasUri))
                            {
                                return;
                            }

                            progressScale = new(0, 1);

                            break;
                        }

                        hasFailed = true;
                        this.statusLabel.Text = StringTable5.Get(2103905120);

                        if (status.Value.WorkState is 60)
                        {
                            this.detailLabel.Text = StringTable5.Get(1472970517);
                        }
                        else if (status.Value.WorkState is 12)
                        {
                            this.detailLabel.Text = StringTable5.Get(1254080938);
                        }
                        else
                        {
                            this.detailLabel.Text = $"{StringTable5.Get(391898043)}{status.Value.WorkState}";
                        }

                        this.actionButton.Text = StringTable5.Get(1732498870);

                        return;
                    }
                }
                else if (registration.Value.DownloadSasUri is not null)
                {
                    if (!await DownloadToBufferAsync(registration.Value.DownloadSasUri))
                    {
                        return;
                    }
                }
                else
                {
                    hasFailed = true;
                    this.statusLabel.Text = StringTable5.Get(1101985901);
                    this.detailLabel.Text = StringTable5.Get(474623494);
                    this.actionButton.Text = StringTable5.Get(1838089451);
                    return;
                }
            }
            finally
            {
                // The release runs only for a non-empty id; which flag applies depends on whether
                // a result buffer was stored, ReleaseOnFailure without one and ReleaseOnSuccess
                // with one.
                if (registration.Value.Id != Guid.Empty)
                {
                    if (GetDownloadedContent() is null
                        && ReleaseOnFailure)
                    {
                        await SubmitDownloadAsync(registration.Value.Id);
                    }

                    if (GetDownloadedContent() is not null
                        && ReleaseOnSuccess)
                    {
                        await SubmitDownloadAsync(registration.Value.Id);
                    }
                }
            }

            this.statusLabel.Text = StringTable5.Get(1544429389);

            // Reports 100 directly, then Close triggers OnFormClosing, which cancels the shared
            // token.
            Report(new Tuple<int, string>(100, null));

            Close();
        }
        catch (Exception ex)
        {
            // Catches anything thrown above, including cancellation from the polling delay, and
            // shows the exception message as the detail.
            hasFailed = true;
            this.statusLabel.Text = StringTable5.Get(748091497);
            this.detailLabel.Text = StringTable5.Get(365887659) + ex.Message;
            this.actionButton.Text = StringTable5.Get(1606967000);
        }
    }
}
