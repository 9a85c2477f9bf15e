using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Designer part of SplashForm (missing from the tree, written from the fields the form declares):
/// logo and title above a strip with the OK and Cancel buttons.
/// </summary>
internal sealed partial class SplashForm
{
    private void InitializeComponent()
    {
        this.logoPicture = new PictureBox();
        this.titleLabel = new Label();
        this.buttonPanel = new Panel();
        this.okButton = new Button();
        this.cancelButton = new Button();
        ((System.ComponentModel.ISupportInitialize)this.logoPicture).BeginInit();
        this.buttonPanel.SuspendLayout();
        this.SuspendLayout();
        this.logoPicture.Location = new Point(12, 12);
        this.logoPicture.Size = new Size(48, 48);
        this.logoPicture.SizeMode = PictureBoxSizeMode.AutoSize;
        this.logoPicture.Name = "logoPicture";
        this.titleLabel.Location = new Point(72, 12);
        this.titleLabel.Size = new Size(300, 48);
        this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
        this.titleLabel.Name = "titleLabel";
        this.okButton.Location = new Point(208, 10);
        this.okButton.Size = new Size(80, 26);
        this.okButton.Text = "OK";
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.Name = "okButton";
        this.cancelButton.Location = new Point(294, 10);
        this.cancelButton.Size = new Size(80, 26);
        this.cancelButton.Text = "Cancel";
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Name = "cancelButton";
        this.buttonPanel.Controls.Add(this.okButton);
        this.buttonPanel.Controls.Add(this.cancelButton);
        this.buttonPanel.Dock = DockStyle.Bottom;
        this.buttonPanel.Size = new Size(384, 46);
        this.buttonPanel.Name = "buttonPanel";
        this.AcceptButton = this.okButton;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new Size(384, 120);
        this.Controls.Add(this.logoPicture);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.buttonPanel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Name = "SplashForm";
        ((System.ComponentModel.ISupportInitialize)this.logoPicture).EndInit();
        this.buttonPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
