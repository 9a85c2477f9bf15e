using System;
using System.Drawing;
using System.Windows.Forms;
using ns29;
using ns3;
using ns60;

/// <summary>
/// The settings dialog: what the program does on start, the recent files and the suite's shared
/// settings. It shows the stored values and writes them back on OK; Cancel keeps them as they were.
/// </summary>
internal sealed class Form44 : Form
{
	public Form44()
	{
		this.InitializeComponent();
		DisplaySettings display = EditorUtilities.GetDisplaySettings();
		VehicleSettings suite = EditorUtilities.GetVehicleSettings();
		this.SuiteInfoCheckBox.Checked = (EditorUtilities.GetStartupFlags(display) & 1) != 0;
		this.SecondActionCheckBox.Checked = (EditorUtilities.GetStartupFlags(display) & 2) != 0;
		this.KeepRecentCheckBox.Checked = EditorUtilities.GetKeepRecentFiles(display);
		this.ReopenLastCheckBox.Checked = EditorUtilities.GetReopenLastFile(display);
		this.ShareModeCheckBox.Checked = EditorUtilities.GetShareMode(suite);
		this.ReadFolderTextBox.Text = EditorUtilities.GetReadFolder(suite);
	}

	private void InitializeComponent()
	{
		this.StartupGroup = new GroupBox();
		this.SuiteInfoCheckBox = new CheckBox();
		this.SecondActionCheckBox = new CheckBox();
		this.RecentGroup = new GroupBox();
		this.KeepRecentCheckBox = new CheckBox();
		this.ReopenLastCheckBox = new CheckBox();
		this.SuiteGroup = new GroupBox();
		this.ShareModeCheckBox = new CheckBox();
		this.ReadFolderLabel = new Label();
		this.ReadFolderTextBox = new TextBox();
		this.OkButton = new Button();
		this.CancelDialogButton = new Button();
		this.SuspendLayout();
		this.StartupGroup.Location = new Point(12, 12);
		this.StartupGroup.Size = new Size(376, 76);
		this.StartupGroup.Text = "On start";
		this.SuiteInfoCheckBox.Location = new Point(12, 20);
		this.SuiteInfoCheckBox.Size = new Size(352, 20);
		this.SuiteInfoCheckBox.Text = "Open the suite info window";
		this.SecondActionCheckBox.Location = new Point(12, 46);
		this.SecondActionCheckBox.Size = new Size(352, 20);
		this.SecondActionCheckBox.Text = "Run the second start action";
		this.StartupGroup.Controls.AddRange(new Control[] { this.SuiteInfoCheckBox, this.SecondActionCheckBox });
		this.RecentGroup.Location = new Point(12, 96);
		this.RecentGroup.Size = new Size(376, 76);
		this.RecentGroup.Text = "Recent files";
		this.KeepRecentCheckBox.Location = new Point(12, 20);
		this.KeepRecentCheckBox.Size = new Size(352, 20);
		this.KeepRecentCheckBox.Text = "Remember recent files";
		this.ReopenLastCheckBox.Location = new Point(12, 46);
		this.ReopenLastCheckBox.Size = new Size(352, 20);
		this.ReopenLastCheckBox.Text = "Open the last file on start";
		this.RecentGroup.Controls.AddRange(new Control[] { this.KeepRecentCheckBox, this.ReopenLastCheckBox });
		this.SuiteGroup.Location = new Point(12, 180);
		this.SuiteGroup.Size = new Size(376, 98);
		this.SuiteGroup.Text = "Suite";
		this.ShareModeCheckBox.Location = new Point(12, 20);
		this.ShareModeCheckBox.Size = new Size(352, 20);
		this.ShareModeCheckBox.Text = "Use the display mode in the suite's other programs too";
		this.ReadFolderLabel.Location = new Point(12, 46);
		this.ReadFolderLabel.Size = new Size(352, 18);
		this.ReadFolderLabel.Text = "Folder for tunes read from a vehicle:";
		this.ReadFolderTextBox.Location = new Point(12, 66);
		this.ReadFolderTextBox.Size = new Size(352, 20);
		this.SuiteGroup.Controls.AddRange(new Control[] { this.ShareModeCheckBox, this.ReadFolderLabel, this.ReadFolderTextBox });
		this.OkButton.Location = new Point(222, 290);
		this.OkButton.Size = new Size(80, 26);
		this.OkButton.Text = "OK";
		this.OkButton.DialogResult = DialogResult.OK;
		this.OkButton.Click += this.OkButton_Click;
		this.CancelDialogButton.Location = new Point(308, 290);
		this.CancelDialogButton.Size = new Size(80, 26);
		this.CancelDialogButton.Text = "Cancel";
		this.CancelDialogButton.DialogResult = DialogResult.Cancel;
		this.Controls.AddRange(new Control[] { this.StartupGroup, this.RecentGroup, this.SuiteGroup, this.OkButton, this.CancelDialogButton });
		this.AcceptButton = this.OkButton;
		this.CancelButton = this.CancelDialogButton;
		this.ClientSize = new Size(400, 328);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Settings";
		this.ResumeLayout(false);
	}

	internal void OkButton_Click(object sender, EventArgs e)
	{
		// Bits other than the two start flags are kept as stored.
		DisplaySettings display = EditorUtilities.GetDisplaySettings();
		display.startupFlags = (display.startupFlags & ~3) | (this.SuiteInfoCheckBox.Checked ? 1 : 0) | (this.SecondActionCheckBox.Checked ? 2 : 0);
		display.keepRecentFiles = this.KeepRecentCheckBox.Checked;
		display.reopenLastFile = this.ReopenLastCheckBox.Checked;
		display.Save();
		VehicleSettings suite = EditorUtilities.GetVehicleSettings();
		suite.readFolder = this.ReadFolderTextBox.Text;
		suite.SetShareMode(this.ShareModeCheckBox.Checked);
	}

	internal GroupBox StartupGroup;

	internal CheckBox SuiteInfoCheckBox;

	internal CheckBox SecondActionCheckBox;

	internal GroupBox RecentGroup;

	internal CheckBox KeepRecentCheckBox;

	internal CheckBox ReopenLastCheckBox;

	internal GroupBox SuiteGroup;

	internal CheckBox ShareModeCheckBox;

	internal Label ReadFolderLabel;

	internal TextBox ReadFolderTextBox;

	internal Button OkButton;

	internal Button CancelDialogButton;
}
