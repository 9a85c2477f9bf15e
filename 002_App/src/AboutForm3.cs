using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

/// <summary>
/// Displays the each version of ELDEVOEditor.
/// </summary>
internal sealed partial class AboutForm3 : BaseForm
{
	// Maintain the object for fetching the update.
	private readonly LoggingWorkflow updateChecker = new LoggingWorkflow(null, null);
	private CancellationTokenSource cancellationTokenSource = new();

	// Initialize an instance of this class.
	public AboutForm3()
	{
		InitializeComponent();
		ToolStripTags.Apply(this);

		// Designer can't accept high dpi image. It always ask for 96 dpi. Because when exit from status check and the system
		// is high dpi the image will miss alignment. We stretch it by code.
		const int XORIG = 48;
		// Load as 48 dpi since the size of the picture is 48x48
		int xorigDpi = DpiScaler.ScaleValue(XORIG, DeviceDpi);
		// Both icons share one scaled size: 48 at 96 DPI becomes 72 at 144 DPI.
		leftPictureBox.Image = ResourceImages.GetImage(ObjectIdentifiers5.AppIcon, xorigDpi);
		rightPictureBox.Image = ResourceImages.GetImage(ObjectIdentifiers5.BrandIcon, xorigDpi);

		// Invert background image when dark mode is enabled
		if (Application.IsDarkModeEnabled)
		{
			var res = new ComponentResourceManager(typeof(AboutForm3));
			// This replaces the designer background before the DPI stretch below.
			BackgroundImage = (Image)res.GetObject("image")!;
		}

		// Adjust link label color for dark mode
		if (Application.IsDarkModeEnabled)
		{
			socialLinkLabel.LinkColor = Color.FromArgb(120, 175, 255);
		}

		// Stretch background image the same as high dpi.
		if (DeviceDpi != 96)
		{
			// This runs after the dark-mode swap, so whichever background is in use gets scaled.
			// At 144 DPI a 100x100 image becomes 150x150.
			var bitmap = new Bitmap(BackgroundImage!, LogicalToDeviceUnits(BackgroundImage!.Size));
			BackgroundImage = bitmap;
			// NOTE: The default property is in form designer file but this can't used to convert file. So manual dispose.
			Disposed += (_, _) => bitmap.Dispose();
		}

		// Show the a version and position is at the left top.
		Text = "ELDEVOEditor " + TimerResolution.GetVersionName();
		siteLabel.Text = TimerResolution.GetVersionName();
		versionLabel.Text = "Version " + Application.ProductVersion;

		// If this is a preview version, show it on the GUI.
		var version = new Version(Application.ProductVersion);
		// An odd minor number marks a preview build: 1.3.0 shows "Version 1.3.0 Preview", while
		// 1.4.0 shows no suffix.
		if (version.Minor % 2 != 0) versionLabel.Text += " Preview";

		// Get AssemblyCopyrightAttribute as copyright label text.
		var assembly = Assembly.GetExecutingAssembly();
		object[] attributes = assembly.GetCustomAttributes(false);
		foreach (object attr in attributes)
		{
			if (attr is AssemblyCopyrightAttribute acr)
			{
				copyrightLabel.Text = acr.Copyright;
			}
		}
	}

	protected override void OnLoad(EventArgs a)
	{
		base.OnLoad(a);

		// Disable button until the version checking done.
		statusLabel.Text = "最新バージョンのチェック...";
		downloadButton.Visible = false;

		// The continuation runs on the UI synchronization context, so OnVersionChecked can set
		// label text directly. A fault in the check is read there through IsFaulted.
		_ = CheckLatestVersionAsync().ContinueWith(OnVersionChecked, TaskScheduler.FromCurrentSynchronizationContext());
	}

	protected override void OnFormClosing(FormClosingEventArgs a)
	{
		// Cancelling here stops a check that is still pending. OnVersionChecked then reports it as
		// cancelled instead of showing a result.
		cancellationTokenSource.Cancel();
		base.OnFormClosing(a);
	}

	protected override bool ProcessDialogKey(Keys a)
	{
		// Only a bare Escape closes the dialog. Modified Escape goes to normal processing.
		if (ModifierKeys == Keys.None && a == Keys.Escape)
		{
			Close();
			return true;
		}
		// Call the base ProcessDialogKey so that base
		// Form processing of other keys occurs as normal.
		return base.ProcessDialogKey(a);
	}

	private void SocialLinkLabel_LinkClicked(object a, LinkLabelLinkClickedEventArgs b)
	{
		// Open the url for homepage.
		try
		{
			_ = Process.Start(new ProcessStartInfo("https://project-home.example") { UseShellExecute = true });
		}
		catch
		{
			return;
		}
	}

	private async Task<ReleaseInfo?> CheckLatestVersionAsync()
	{
		// If the form closed before loading, the request is skipped and the result is null.
		if (cancellationTokenSource.IsCancellationRequested) return null;
		return await updateChecker.ExecuteAsync(cancellationTokenSource.Token);
	}

	private void OnVersionChecked(Task<ReleaseInfo?> a)
	{
		// Notify the version update result
		if (cancellationTokenSource.IsCancellationRequested || a.IsCanceled)
		{
			// Cancellation and fault are tested before Result, because reading Result on a faulted
			// or cancelled task throws.
			statusLabel.Text = "バージョン情報の取得がキャンセルされました。";
		}
		else if (a.IsFaulted)
		{
			statusLabel.Text = "バージョン情報の取得に失敗しました。";
		}
		else if (a.Result is { } v)
		{
			// If result is not an empty version, the update information was got correctly.
			if (!v.IsValid())
			{
				statusLabel.Text = "バージョン情報の取得に失敗しました。: " + v.GetErrorMessage();
			}
			else if (v.Milestone_Version is not null)
			{
				// If found the new milestone version, enabled the button and prepare to move the install page.
				if (!string.IsNullOrEmpty(v.Milestone_URL))
				{
					// Activate and enable the message
					BeginInvoke(() =>
					{
						statusLabel.Text = $"新しいバージョン {v.Milestone_Version} へのアップデートがあります。";
						// The Tag holds the URL that DownloadButton_Click reads and checks.
						downloadButton.Tag = v.Milestone_URL!;
						downloadButton.Visible = true;
					});
				}
				else statusLabel.Text = "新しいバージョンはあるのですが、ダウンロードURLがおかしいようです。: " + v.Milestone_Version?.ToString();
			}
			else
			{
				// If now is at preview version, just say the latest status.
				statusLabel.Text = "最新バージョンが使用されています。";
			}
		}
	}

	private void DownloadButton_Click(object a, EventArgs b)
	{
		// Open the url for latest download page
		if (downloadButton.Tag is not string url
			|| !Uri.TryCreate(url, UriKind.Absolute, out var uri)
			|| (uri.Scheme != Uri.UriSchemeHttps && uri.Scheme != Uri.UriSchemeHttp))
		{
			return;
		}

		try
		{
			// Only absolute http or https URLs reach this point.
			_ = Process.Start(new ProcessStartInfo(uri.AbsoluteUri) { UseShellExecute = true });
		}
		catch
		{
			return;
		}
		// Because of the GitHub official install page shows, this don't close the Form.
	}
}
