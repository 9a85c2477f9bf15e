using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Base;
using ns60;
using ns19;
using ns35;

namespace EldevoEditor
{
	internal sealed class AboutForm : Form
	{
		public AboutForm()
		{
			this.InitializeComponent();
			this.Text = "About " + EditorUtilities.GetApplicationName();
			this.nameLabel.Text = EditorUtilities.GetApplicationName();
			this.versionLabel.Text = "Version " + Application.ProductVersion;
			// An odd minor number marks a beta build. For example, 3.1.2 has minor 1, so " Beta"
			// is appended, while 3.2.0 is shown unchanged.
			Version version = new Version(Application.ProductVersion);
			if (version.Minor % 2 != 0)
			{
				this.versionLabel.Text = this.versionLabel.Text + " Beta";
			}
			foreach (object attribute in Assembly.GetExecutingAssembly().GetCustomAttributes(false))
			{
				if (attribute is AssemblyCopyrightAttribute)
				{
					this.copyrightLabel.Text = ((AssemblyCopyrightAttribute)attribute).Copyright;
				}
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.updateStatusLabel.Text = "Checking for update...";
			this.downloadButton.Visible = false;
			// The scheduler is captured here on the UI thread, so OnUpdateChecked runs there
			// whether the check completed, faulted or was cancelled.
			this.CheckForUpdateAsync().ContinueWith(new Action<Task<UpdateCheckResult>>(this.OnUpdateChecked), TaskScheduler.FromCurrentSynchronizationContext());
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// The source is never replaced, so after closing, any later check on this instance
			// returns null without making a request.
			this.cancellation.Cancel();
			base.OnClosing(e);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Escape with no modifier keys closes the dialog, and every other key gets normal
			// dialog handling.
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				this.Close();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		private void websiteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process.Start("https://www.contoso-performance.example");
			}
			catch
			{
			}
		}

		private async Task<UpdateCheckResult> CheckForUpdateAsync()
		{
			if (this.cancellation.IsCancellationRequested)
			{
				return null;
			}
			return await this.updateService.CheckAsync(this.cancellation.Token);
		}

		private void OnUpdateChecked(Task<UpdateCheckResult> checkTask)
		{
			// Result is read only after the cancelled and faulted cases return, so reading it
			// cannot throw the task's exception.
			if (this.cancellation.IsCancellationRequested || checkTask.IsCanceled)
			{
				this.updateStatusLabel.Text = "Canceled.";
				return;
			}
			if (checkTask.IsFaulted)
			{
				this.updateStatusLabel.Text = "Faulted.";
				return;
			}
			UpdateCheckResult result = checkTask.Result;
			if (result == null)
			{
				return;
			}
			// The most specific cause is reported first. A network-level status comes before a
			// non-200 HTTP code, which is shown as number and name (e.g. "404 NotFound"), and the
			// StatusText mapping comes last.
			if (result.GetStatus() != ResultStatus.const_1)
			{
				if (result.WebStatus != WebExceptionStatus.Success)
				{
					this.updateStatusLabel.Text = "Checking for update failed. " + result.WebStatus;
					return;
				}
				if (result.HttpStatus != HttpStatusCode.OK)
				{
					this.updateStatusLabel.Text = string.Concat(new object[] { "Checking for update failed. ", (int)result.HttpStatus, " ", result.HttpStatus });
					return;
				}
				this.updateStatusLabel.Text = "Checking for update failed. " + StatusText.GetText(result.GetStatus());
				return;
			}
			// If a version is found without a download address, only the label changes and the
			// button stays hidden.
			if (result.GetVersion() != null)
			{
				if (!string.IsNullOrEmpty(result.GetDownloadUrl()))
				{
					this.BeginInvoke(new MethodInvoker(() => this.ShowUpdateAvailable(result)));
					return;
				}
				this.updateStatusLabel.Text = "Update found: " + result.GetVersion();
				return;
			}
			this.updateStatusLabel.Text = "No update found.";
		}

		private void ShowUpdateAvailable(UpdateCheckResult result)
		{
			this.updateStatusLabel.Text = "Update found.";
			// The address is kept in Tag so downloadButton_Click can read it back as a string.
			this.downloadButton.Tag = result.GetDownloadUrl();
			this.downloadButton.Text = "Download ELDEVO Suite " + result.GetVersion();
			this.downloadButton.Visible = true;
		}

		private void downloadButton_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start((string)this.downloadButton.Tag);
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
			this.websiteLink = new LinkLabel();
			this.copyrightLabel = new Label();
			this.versionLabel = new Label();
			this.nameLabel = new Label();
			this.descriptionPanel = new Panel();
			this.descriptionLabel = new Label();
			this.editorIcon = new PictureBox();
			this.scannerIcon = new PictureBox();
			this.updateStatusLabel = new Label();
			this.downloadButton = new Button();
			this.descriptionPanel.SuspendLayout();
			((ISupportInitialize)this.editorIcon).BeginInit();
			((ISupportInitialize)this.scannerIcon).BeginInit();
			this.SuspendLayout();
			this.websiteLink.AutoSize = true;
			this.websiteLink.BackColor = Color.Transparent;
			this.websiteLink.Location = new Point(283, 195);
			this.websiteLink.Name = "WebsiteLink";
			this.websiteLink.Size = new Size(134, 13);
			this.websiteLink.TabIndex = 64;
			this.websiteLink.TabStop = true;
			this.websiteLink.Text = "https://www.contoso-performance.example";
			this.websiteLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.websiteLink_LinkClicked);
			this.copyrightLabel.AutoSize = true;
			this.copyrightLabel.BackColor = Color.Transparent;
			this.copyrightLabel.Location = new Point(6, 195);
			this.copyrightLabel.Name = "AppCopyright";
			this.copyrightLabel.Size = new Size(169, 13);
			this.copyrightLabel.TabIndex = 68;
			this.copyrightLabel.Text = "Copyright © Contoso Performance, LLC 2013";
			this.versionLabel.BackColor = Color.Transparent;
			this.versionLabel.Location = new Point(144, 8);
			this.versionLabel.Name = "AppVersion";
			this.versionLabel.Size = new Size(235, 16);
			this.versionLabel.TabIndex = 67;
			this.versionLabel.Text = "Application.ProductVersion";
			this.nameLabel.BackColor = Color.Transparent;
			this.nameLabel.Location = new Point(64, 8);
			this.nameLabel.Name = "AppName";
			this.nameLabel.Size = new Size(80, 16);
			this.nameLabel.TabIndex = 66;
			this.nameLabel.Text = "LocalSystem.ApplicationName";
			this.descriptionPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.descriptionPanel.BorderStyle = BorderStyle.FixedSingle;
			this.descriptionPanel.Controls.Add(this.descriptionLabel);
			this.descriptionPanel.Location = new Point(7, 82);
			this.descriptionPanel.Name = "Panel1";
			this.descriptionPanel.Size = new Size(410, 104);
			this.descriptionPanel.TabIndex = 65;
			this.descriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.descriptionLabel.BackColor = Color.Transparent;
			this.descriptionLabel.Location = new Point(5, 5);
			this.descriptionLabel.Name = "Label2";
			this.descriptionLabel.Size = new Size(392, 92);
			this.descriptionLabel.TabIndex = 0;
			this.descriptionLabel.Text = resources.GetString("Label2.Text");
			this.editorIcon.Image = (Image)resources.GetObject("EditorIcon.Image");
			this.editorIcon.Location = new Point(8, 8);
			this.editorIcon.Name = "EditorIcon";
			this.editorIcon.Size = new Size(50, 50);
			this.editorIcon.SizeMode = PictureBoxSizeMode.StretchImage;
			this.editorIcon.TabIndex = 70;
			this.editorIcon.TabStop = false;
			this.scannerIcon.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.scannerIcon.Image = (Image)resources.GetObject("ScannerIcon.Image");
			this.scannerIcon.Location = new Point(366, 8);
			this.scannerIcon.Name = "ScannerIcon";
			this.scannerIcon.Size = new Size(50, 50);
			this.scannerIcon.SizeMode = PictureBoxSizeMode.StretchImage;
			this.scannerIcon.TabIndex = 71;
			this.scannerIcon.TabStop = false;
			this.updateStatusLabel.AutoSize = true;
			this.updateStatusLabel.Location = new Point(73, 33);
			this.updateStatusLabel.Name = "lblUpdateCheck";
			this.updateStatusLabel.Size = new Size(112, 13);
			this.updateStatusLabel.TabIndex = 72;
			this.updateStatusLabel.Text = "Checking for update...";
			this.downloadButton.Location = new Point(76, 49);
			this.downloadButton.Name = "cmdDownloadUpdate";
			this.downloadButton.Size = new Size(171, 23);
			this.downloadButton.TabIndex = 73;
			this.downloadButton.Text = "Download ELDEVO Suite 3.1.2";
			this.downloadButton.UseVisualStyleBackColor = true;
			this.downloadButton.Visible = false;
			this.downloadButton.Click += new EventHandler(this.downloadButton_Click);
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
			this.BackgroundImageLayout = ImageLayout.None;
			this.ClientSize = new Size(424, 218);
			this.Controls.Add(this.downloadButton);
			this.Controls.Add(this.updateStatusLabel);
			this.Controls.Add(this.scannerIcon);
			this.Controls.Add(this.editorIcon);
			this.Controls.Add(this.websiteLink);
			this.Controls.Add(this.copyrightLabel);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.descriptionPanel);
			this.DoubleBuffered = true;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "AboutForm";
			this.descriptionPanel.ResumeLayout(false);
			((ISupportInitialize)this.editorIcon).EndInit();
			((ISupportInitialize)this.scannerIcon).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private IContainer components;

		private LinkLabel websiteLink;

		private Label copyrightLabel;

		private Label versionLabel;

		private Label nameLabel;

		private Panel descriptionPanel;

		private Label descriptionLabel;

		private PictureBox editorIcon;

		private PictureBox scannerIcon;

		private Label updateStatusLabel;

		private Button downloadButton;

		private readonly UpdateService updateService = new UpdateService(null, null);

		private CancellationTokenSource cancellation = new CancellationTokenSource();
	}
}
