internal sealed partial class UploadForm
{
    /// <summary>
    /// Name, e-mail, description and attachment fields, the send button and a status line.
    /// </summary>
    private void InitializeComponent() {
        infoLabel = new System.Windows.Forms.Label();
        nameLabel = new System.Windows.Forms.Label();
        nameTextBox = new System.Windows.Forms.TextBox();
        emailLabel = new System.Windows.Forms.Label();
        emailTextBox = new System.Windows.Forms.TextBox();
        descriptionLabel = new System.Windows.Forms.Label();
        descriptionTextBox = new System.Windows.Forms.TextBox();
        attachmentLabel = new System.Windows.Forms.Label();
        attachmentTextBox = new System.Windows.Forms.TextBox();
        browseButton = new System.Windows.Forms.Button();
        hintLabel = new System.Windows.Forms.Label();
        sendButton = new System.Windows.Forms.Button();
        statusStrip = new System.Windows.Forms.StatusStrip();
        statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        statusStrip.SuspendLayout();
        SuspendLayout();
        infoLabel.SetBounds(12, 9, 440, 32);
        nameLabel.SetBounds(12, 50, 90, 20);
        nameLabel.Text = "Name:";
        nameTextBox.SetBounds(108, 47, 344, 20);
        emailLabel.SetBounds(12, 76, 90, 20);
        emailLabel.Text = "E-mail:";
        emailTextBox.SetBounds(108, 73, 344, 20);
        descriptionLabel.SetBounds(12, 102, 90, 20);
        descriptionLabel.Text = "Description:";
        descriptionTextBox.Multiline = true;
        descriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        descriptionTextBox.SetBounds(108, 99, 344, 140);
        attachmentLabel.SetBounds(12, 250, 90, 20);
        attachmentLabel.Text = "Attachment:";
        attachmentTextBox.SetBounds(108, 247, 262, 20);
        browseButton.SetBounds(376, 245, 76, 24);
        browseButton.Text = "Browse...";
        hintLabel.SetBounds(12, 278, 358, 32);
        sendButton.SetBounds(376, 280, 76, 26);
        sendButton.Text = "Send";
        sendButton.Click += SendButton_Click;
        statusStrip.Items.Add(statusLabel);
        ClientSize = new System.Drawing.Size(464, 340);
        Controls.AddRange(new System.Windows.Forms.Control[] { infoLabel, nameLabel, nameTextBox, emailLabel, emailTextBox, descriptionLabel, descriptionTextBox, attachmentLabel, attachmentTextBox, browseButton, hintLabel, sendButton, statusStrip });
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "Send Feedback";
        statusStrip.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
