using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Designer part of AboutForm2 (missing from the tree, written from the fields the form declares):
/// icon and text above a strip with the two buttons.
/// </summary>
internal sealed partial class AboutForm2
{
    private void InitializeComponent()
    {
        this.iconPictureBox = new PictureBox();
        this.infoLabel = new Label();
        this.buttonPanel = new Panel();
        this.primaryButton = new Button();
        this.secondaryButton = new Button();
        ((System.ComponentModel.ISupportInitialize)this.iconPictureBox).BeginInit();
        this.buttonPanel.SuspendLayout();
        this.SuspendLayout();
        this.iconPictureBox.Location = new Point(12, 12);
        this.iconPictureBox.Size = new Size(48, 48);
        this.iconPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
        this.iconPictureBox.Name = "iconPictureBox";
        this.infoLabel.Location = new Point(72, 12);
        this.infoLabel.Size = new Size(300, 60);
        this.infoLabel.Name = "infoLabel";
        this.primaryButton.Location = new Point(208, 10);
        this.primaryButton.Size = new Size(80, 26);
        this.primaryButton.Text = "OK";
        this.primaryButton.DialogResult = DialogResult.OK;
        this.primaryButton.Name = "primaryButton";
        this.secondaryButton.Location = new Point(294, 10);
        this.secondaryButton.Size = new Size(80, 26);
        this.secondaryButton.Text = "Close";
        this.secondaryButton.DialogResult = DialogResult.Cancel;
        this.secondaryButton.Name = "secondaryButton";
        this.buttonPanel.Controls.Add(this.primaryButton);
        this.buttonPanel.Controls.Add(this.secondaryButton);
        this.buttonPanel.Dock = DockStyle.Bottom;
        this.buttonPanel.Size = new Size(384, 46);
        this.buttonPanel.Name = "buttonPanel";
        this.AcceptButton = this.primaryButton;
        this.CancelButton = this.secondaryButton;
        this.ClientSize = new Size(384, 130);
        this.Controls.Add(this.iconPictureBox);
        this.Controls.Add(this.infoLabel);
        this.Controls.Add(this.buttonPanel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Name = "AboutForm2";
        ((System.ComponentModel.ISupportInitialize)this.iconPictureBox).EndInit();
        this.buttonPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
