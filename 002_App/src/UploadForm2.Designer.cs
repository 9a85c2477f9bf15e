using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed partial class UploadForm2
{
    /// <summary>
    /// When set, the server's copy is released after a failed upload.
    /// </summary>
    public bool ReleaseOnFailure { get; set; }

    /// <summary>
    /// When set, the server's copy is released once the result is downloaded.
    /// </summary>
    public bool ReleaseOnSuccess { get; set; }

    /// <summary>
    /// The downloaded result, read from its start; null until the download succeeds.
    /// </summary>
    public MemoryStream GetDownloadedContent()
    {
        return downloadedContent;
    }

    private void SetDownloadedContent(MemoryStream content)
    {
        downloadedContent = content;
    }

    /// <summary>
    /// A step's checkpoint; the step's scale maps it onto the bar.
    /// </summary>
    private void ReportProgress(int percent)
    {
        Report(new System.Tuple<int, string>(percent, null));
    }

    /// <summary>
    /// Moves the bar to the scaled value; a report with text shows it under the status.
    /// </summary>
    private void UpdateProgress(System.Tuple<int, string> value)
    {
        this.progressBar.Value = (int)(progressScale.Numerator + value.Item1 / progressScale.Denominator);

        if (value.Item2 is not null)
        {
            this.detailLabel.Text = value.Item2;
        }
    }

    private void InitializeComponent()
    {
        this.statusLabel = new Label();
        this.detailLabel = new Label();
        this.progressBar = new ProgressBar();
        this.helpLink = new LinkLabel();
        this.actionButton = new Button();
        SuspendLayout();
        this.statusLabel.SetBounds(12, 12, 376, 20);
        this.detailLabel.SetBounds(12, 36, 376, 36);
        this.progressBar.SetBounds(12, 78, 376, 20);
        this.helpLink.SetBounds(12, 112, 200, 20);
        this.actionButton.DialogResult = DialogResult.Cancel;
        this.actionButton.SetBounds(308, 108, 80, 26);
        this.actionButton.Text = "Cancel";
        CancelButton = this.actionButton;
        ClientSize = new Size(400, 146);
        Controls.AddRange(new Control[] { this.statusLabel, this.detailLabel, this.progressBar, this.helpLink, this.actionButton });
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Upload";
        ResumeLayout(false);
    }
}
