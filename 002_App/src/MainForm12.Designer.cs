internal sealed partial class MainForm12
{
	/// <summary>
	/// Lays out the title, message and info lines, the option box and the OK/Cancel buttons.
	/// </summary>
	private void InitializeComponent()
	{
		titleLabel = new System.Windows.Forms.Label();
		messageLabel = new System.Windows.Forms.Label();
		optionCheckBox = new System.Windows.Forms.CheckBox();
		infoLabel = new System.Windows.Forms.Label();
		okButton = new System.Windows.Forms.Button();
		cancelButton = new System.Windows.Forms.Button();
		SuspendLayout();
		titleLabel.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
		titleLabel.Location = new System.Drawing.Point(12, 12);
		titleLabel.Size = new System.Drawing.Size(376, 20);
		messageLabel.Location = new System.Drawing.Point(12, 38);
		messageLabel.Size = new System.Drawing.Size(376, 48);
		optionCheckBox.Location = new System.Drawing.Point(12, 92);
		optionCheckBox.Size = new System.Drawing.Size(376, 20);
		infoLabel.Location = new System.Drawing.Point(12, 118);
		infoLabel.Size = new System.Drawing.Size(376, 20);
		okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		okButton.Location = new System.Drawing.Point(222, 148);
		okButton.Size = new System.Drawing.Size(80, 26);
		okButton.Text = "OK";
		cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		cancelButton.Location = new System.Drawing.Point(308, 148);
		cancelButton.Size = new System.Drawing.Size(80, 26);
		cancelButton.Text = "Cancel";
		AcceptButton = okButton;
		CancelButton = cancelButton;
		ClientSize = new System.Drawing.Size(400, 186);
		Controls.AddRange(new System.Windows.Forms.Control[] { titleLabel, messageLabel, optionCheckBox, infoLabel, okButton, cancelButton });
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		ShowInTaskbar = false;
		StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		ResumeLayout(false);
	}
}
