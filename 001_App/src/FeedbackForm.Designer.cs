using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Designer part of FeedbackForm (missing from the tree, written from the fields and the handler
/// the form declares): name, e-mail, the sites text and a script file above Submit and a status
/// strip.
/// </summary>
internal sealed partial class FeedbackForm
{
	private void InitializeComponent()
	{
		this.headerLabel = new Label();
		this.clientNameLabel = new Label();
		this.clientNameTextBox = new TextBox();
		this.emailLabel = new Label();
		this.emailTextBox = new TextBox();
		this.sitesLabel = new Label();
		this.sitesTextBox = new TextBox();
		this.scriptPathLabel = new Label();
		this.scriptPathTextBox = new TextBox();
		this.browseButton = new Button();
		this.infoLabel = new Label();
		this.submitButton = new Button();
		this.statusStrip = new StatusStrip();
		this.statusLabel = new ToolStripStatusLabel();
		this.statusStrip.SuspendLayout();
		this.SuspendLayout();
		this.headerLabel.Name = "headerLabel";
		this.headerLabel.Location = new Point(12, 9);
		this.headerLabel.Size = new Size(416, 20);
		this.clientNameLabel.Name = "clientNameLabel";
		this.clientNameLabel.Location = new Point(12, 38);
		this.clientNameLabel.Size = new Size(90, 20);
		this.clientNameLabel.Text = "Name";
		this.clientNameTextBox.Name = "clientNameTextBox";
		this.clientNameTextBox.Location = new Point(108, 35);
		this.clientNameTextBox.Size = new Size(320, 20);
		this.emailLabel.Name = "emailLabel";
		this.emailLabel.Location = new Point(12, 64);
		this.emailLabel.Size = new Size(90, 20);
		this.emailLabel.Text = "E-mail";
		this.emailTextBox.Name = "emailTextBox";
		this.emailTextBox.Location = new Point(108, 61);
		this.emailTextBox.Size = new Size(320, 20);
		this.sitesLabel.Name = "sitesLabel";
		this.sitesLabel.Location = new Point(12, 90);
		this.sitesLabel.Size = new Size(90, 20);
		this.sitesTextBox.Name = "sitesTextBox";
		this.sitesTextBox.Location = new Point(108, 87);
		this.sitesTextBox.Size = new Size(320, 100);
		this.sitesTextBox.Multiline = true;
		this.sitesTextBox.ScrollBars = ScrollBars.Vertical;
		this.scriptPathLabel.Name = "scriptPathLabel";
		this.scriptPathLabel.Location = new Point(12, 196);
		this.scriptPathLabel.Size = new Size(90, 20);
		this.scriptPathTextBox.Name = "scriptPathTextBox";
		this.scriptPathTextBox.Location = new Point(108, 193);
		this.scriptPathTextBox.Size = new Size(284, 20);
		this.browseButton.Name = "browseButton";
		this.browseButton.Location = new Point(398, 191);
		this.browseButton.Size = new Size(30, 24);
		this.browseButton.Text = "...";
		this.infoLabel.Name = "infoLabel";
		this.infoLabel.Location = new Point(12, 224);
		this.infoLabel.Size = new Size(330, 40);
		this.submitButton.Name = "submitButton";
		this.submitButton.Location = new Point(348, 226);
		this.submitButton.Size = new Size(80, 26);
		this.submitButton.Text = "Submit";
		this.submitButton.Click += new System.EventHandler(this.SubmitButton_Click);
		this.statusStrip.Name = "statusStrip";
		this.statusStrip.Items.Add(this.statusLabel);
		this.statusLabel.Name = "statusLabel";
		this.ClientSize = new Size(440, 292);
		this.Controls.AddRange(new Control[] { this.headerLabel, this.clientNameLabel, this.clientNameTextBox, this.emailLabel, this.emailTextBox, this.sitesLabel, this.sitesTextBox, this.scriptPathLabel, this.scriptPathTextBox, this.browseButton, this.infoLabel, this.submitButton, this.statusStrip });
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Name = "FeedbackForm";
		this.statusStrip.ResumeLayout(false);
		this.statusStrip.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
