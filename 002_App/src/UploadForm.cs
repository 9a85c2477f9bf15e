internal sealed partial class UploadForm : System.Windows.Forms.Form {
    /// <summary>
    /// Shared by every form instance. The send handler refuses to upload while it is null, empty or
    /// whitespace, and its UTF-8 bytes are Base64-encoded into the Authorization header.
    /// </summary>
    public static string Credentials;
    /// <summary>
    /// Set only by the two-argument constructor; when it is null or whitespace, no report part is
    /// added to the upload.
    /// </summary>
    private readonly string reportText;
    private System.Windows.Forms.Label emailLabel;
    private System.Windows.Forms.TextBox emailTextBox;
    private System.Windows.Forms.Label descriptionLabel;
    private System.Windows.Forms.TextBox descriptionTextBox;
    private System.Windows.Forms.Label hintLabel;
    private System.Windows.Forms.Button sendButton;
    private System.Windows.Forms.Label nameLabel;
    private System.Windows.Forms.TextBox nameTextBox;
    private System.Windows.Forms.Label infoLabel;
    private System.Windows.Forms.StatusStrip statusStrip;
    private System.Windows.Forms.ToolStripStatusLabel statusLabel;
    private System.Windows.Forms.TextBox attachmentTextBox;
    private System.Windows.Forms.Label attachmentLabel;
    private System.Windows.Forms.Button browseButton;
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Leaves reportText null, so uploads started from this form carry no report part.
    /// </summary>
    public UploadForm() {
        InitializeComponent();
        base.Icon = ResourceImages.GetIcon(new NamePair2(SecureStrings.Get(1218495415), SecureStrings.Get(265632481)), System.Array.Empty<int>());
    }
    /// <summary>
    /// The report becomes an in-memory upload part. attachmentPath only pre-fills the attachment
    /// box, which stays editable, and the file is added only if it exists when Send is clicked.
    /// </summary>
    public UploadForm(string report, string attachmentPath) {
        InitializeComponent();
        base.Icon = ResourceImages.GetIcon(new NamePair2(SecureStrings.Get(2002752347), SecureStrings.Get(344429689)), System.Array.Empty<int>());
        reportText = report;
        attachmentTextBox.Text = attachmentPath;
    }
    /// <summary>
    /// Resolved once, when the type is first used, and parsed by new Uri on each send.
    /// </summary>
    private static readonly string UploadUrl = SecureStrings.Get(678702061);
    /// <summary>
    /// Disposes the designer container, if one was created, only on the explicit-dispose path, then
    /// lets the base form release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing) {
        bool dispose = disposing && components != null;
        if (dispose) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Checks run in the order credentials, name, email, description. The first failure shows an
    /// error box, focuses the offending field where there is one, and returns before anything is
    /// disabled or sent.
    /// </summary>
    private async void SendButton_Click(object sender, System.EventArgs e) {
        if (string.IsNullOrWhiteSpace(Credentials)) {
            System.Windows.Forms.MessageBox.Show(SecureStrings.Get(188561821), SecureStrings.Get(690128095), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return;
        }
        if (string.IsNullOrWhiteSpace(nameTextBox.Text)) {
            System.Windows.Forms.MessageBox.Show(SecureStrings.Get(677332131), SecureStrings.Get(1839716814), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            nameTextBox.Focus();
            return;
        }
        // EmailAddressAttribute is a loose check that needs a single @ with text on both sides, so
        // a value like a@b passes while an empty box fails.
        if (!new System.ComponentModel.DataAnnotations.EmailAddressAttribute().IsValid(emailTextBox.Text)) {
            System.Windows.Forms.MessageBox.Show(SecureStrings.Get(874764460), SecureStrings.Get(1568667515), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            emailTextBox.Focus();
            return;
        }
        if (string.IsNullOrWhiteSpace(descriptionTextBox.Text)) {
            System.Windows.Forms.MessageBox.Show(SecureStrings.Get(902918276), SecureStrings.Get(195469231), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            descriptionTextBox.Focus();
            return;
        }
        // Inputs and both buttons are disabled before the upload so a second click cannot start a
        // parallel send; they are not re-enabled after a response, only after a failed send.
        nameTextBox.Enabled = false;
        emailTextBox.Enabled = false;
        descriptionTextBox.Enabled = false;
        attachmentTextBox.Enabled = false;
        browseButton.Enabled = false;
        sendButton.Enabled = false;
        // Falls back to an empty status when the lookup returns null.
        statusLabel.Text = SecureStrings.Get(2089895998) ?? string.Empty;
        // Disposing the multipart content also disposes every part added to it, which closes each
        // file stream opened below when this block ends.
        using (System.Net.Http.MultipartFormDataContent content = new System.Net.Http.MultipartFormDataContent()) {
            content.Add(new System.Net.Http.StringContent(nameTextBox.Text), SecureStrings.Get(727944284));
            content.Add(new System.Net.Http.StringContent(emailTextBox.Text), SecureStrings.Get(1241998321));
            // One text part holding the timer minimum and maximum joined by a separator string.
            content.Add(new System.Net.Http.StringContent(TimerResolution.GetMinimum() + SecureStrings.Get(1058761720) + TimerResolution.GetMaximum()), SecureStrings.Get(1365466886));
            content.Add(new System.Net.Http.StringContent(descriptionTextBox.Text), SecureStrings.Get(1260589429));
            // Each fixed file under the documents root is attached only if it exists, and missing
            // ones are skipped without notice. In each Add, the second argument is the form field
            // name and the third the file name sent to the server.
            string firstFile = System.IO.Path.Combine(AppPaths2.DocumentsRoot, SecureStrings.Get(2118330842), SecureStrings.Get(2112195185));
            if (System.IO.File.Exists(firstFile)) {
                content.Add(new System.Net.Http.StreamContent(System.IO.File.OpenRead(firstFile)), SecureStrings.Get(316947369), SecureStrings.Get(830366209));
            }
            string secondFile = System.IO.Path.Combine(AppPaths2.DocumentsRoot, SecureStrings.Get(240424079), SecureStrings.Get(652044017));
            if (System.IO.File.Exists(secondFile)) {
                content.Add(new System.Net.Http.StreamContent(System.IO.File.OpenRead(secondFile)), SecureStrings.Get(1042070380), SecureStrings.Get(211523523));
            }
            string thirdFile = System.IO.Path.Combine(AppPaths2.DocumentsRoot, SecureStrings.Get(345494119), SecureStrings.Get(722044954));
            if (System.IO.File.Exists(thirdFile)) {
                content.Add(new System.Net.Http.StreamContent(System.IO.File.OpenRead(thirdFile)), SecureStrings.Get(1650885138), SecureStrings.Get(204701011));
            }
            string fourthFile = System.IO.Path.Combine(AppPaths2.DocumentsRoot, SecureStrings.Get(581077597), SecureStrings.Get(1530912552), SecureStrings.Get(1178118587));
            if (System.IO.File.Exists(fourthFile)) {
                content.Add(new System.Net.Http.StreamContent(System.IO.File.OpenRead(fourthFile)), SecureStrings.Get(1130005552), SecureStrings.Get(773325826));
            }
            string fifthFile = System.IO.Path.Combine(AppPaths2.DocumentsRoot, SecureStrings.Get(1370710300), SecureStrings.Get(502056974));
            if (System.IO.File.Exists(fifthFile)) {
                content.Add(new System.Net.Http.StreamContent(System.IO.File.OpenRead(fifthFile)), SecureStrings.Get(1005040245), SecureStrings.Get(1814251468));
            }
            string sixthFile = System.IO.Path.Combine(AppPaths2.DocumentsRoot, SecureStrings.Get(1638868563), SecureStrings.Get(505211672), SecureStrings.Get(1012501209));
            if (System.IO.File.Exists(sixthFile)) {
                content.Add(new System.Net.Http.StreamContent(System.IO.File.OpenRead(sixthFile)), SecureStrings.Get(1453592590), SecureStrings.Get(6594468));
            }
            // LogFolder is tested with File.Exists and opened as one file, so it is attached only
            // when that path names a file, not a directory.
            if (System.IO.File.Exists(AppPaths2.LogFolder)) {
                content.Add(new System.Net.Http.StreamContent(System.IO.File.OpenRead(AppPaths2.LogFolder)), SecureStrings.Get(1655553754), SecureStrings.Get(370282387));
            }
            // The report goes out from memory as UTF-8 bytes; no temporary file is written.
            if (!string.IsNullOrWhiteSpace(reportText)) {
                byte[] reportBytes = System.Text.Encoding.UTF8.GetBytes(reportText);
                content.Add(new System.Net.Http.StreamContent(new System.IO.MemoryStream(reportBytes)), SecureStrings.Get(2088676969), SecureStrings.Get(1393062287));
            }
            // Uses whatever path the box holds at send time and sends that file's own name as the
            // upload file name; a path that does not exist adds nothing.
            if (System.IO.File.Exists(attachmentTextBox.Text)) {
                content.Add(new System.Net.Http.StreamContent(System.IO.File.OpenRead(attachmentTextBox.Text)), SecureStrings.Get(559734930), System.IO.Path.GetFileName(attachmentTextBox.Text));
            }
            using (System.Net.Http.HttpRequestMessage request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, new System.Uri(UploadUrl))) {
                // The earlier whitespace check guarantees Credentials is not null here, so
                // GetBytes cannot fail on it. The scheme name comes from the string lookup.
                byte[] credentialBytes = System.Text.Encoding.UTF8.GetBytes(Credentials);
                string encodedCredentials = System.Convert.ToBase64String(credentialBytes);
                request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue(SecureStrings.Get(935961630), encodedCredentials);
                request.Content = content;
                statusLabel.Text = SecureStrings.Get(157262445) ?? string.Empty;
                // A new HttpClient is created and disposed for each click, so no connection is
                // reused between sends.
                using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient()) {
                    // A non-success status shows only the status code; the response body is not
                    // read. A send that fails, or a reply that can't be read, shows the error and
                    // lets the user send again.
                    try {
                        System.Net.Http.HttpResponseMessage response = await client.SendAsync(request);
                        if (!response.IsSuccessStatusCode) {
                            // The status code is formatted by enum name, so a 404 shows as
                            // NotFound rather than the number.
                            statusLabel.Text = $"{SecureStrings.Get(459600269)}{response.StatusCode}";
                        } else {
                            // The body must be a JSON object. Other JSON makes Deserialize throw,
                            // and a JSON null yields a null result that makes ContainsKey throw;
                            // both land in the catch below.
                            string json = await response.Content.ReadAsStringAsync();
                            System.Collections.Generic.Dictionary<string, System.Text.Json.JsonElement> result = System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.Dictionary<string, System.Text.Json.JsonElement>>(json);
                            // The id stays 0 when the key is absent or the number does not fit a
                            // long, so a success without a usable id shows 0. A non-numeric value
                            // makes TryGetInt64 throw into the catch.
                            long ticketId = 0L;
                            if (result.ContainsKey(SecureStrings.Get(2046872187))) {
                                result[StringCache.LookupString(-1645124466)].TryGetInt64(out ticketId);
                            }
                            statusLabel.Text = $"{SecureStrings.Get(1961119843)}{ticketId}";
                        }
                    } catch (System.Exception ex) {
                        // Only the exception message is shown; inner exceptions and the stack
                        // trace are dropped.
                        statusLabel.Text = ex.Message;
                        nameTextBox.Enabled = true;
                        emailTextBox.Enabled = true;
                        descriptionTextBox.Enabled = true;
                        attachmentTextBox.Enabled = true;
                        browseButton.Enabled = true;
                        sendButton.Enabled = true;
                    }
                }
            }
        }
    }
}
