using System;
using System.Drawing;
using System.Windows.Forms;

namespace ns11
{
	/// <summary>
	/// Asked on the first start, while no display mode is stored: the display mode, and the suite
	/// setting chosen beside it. MainForm stores both when the dialog closes, however it closes.
	/// </summary>
	internal sealed class Form3 : Form
	{
		public Form3()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.PromptLabel = new Label();
			this.ModeOneButton = new RadioButton();
			this.ModeTwoButton = new RadioButton();
			this.ShareModeCheckBox = new CheckBox();
			this.OkButton = new Button();
			this.SuspendLayout();
			this.PromptLabel.Location = new Point(12, 12);
			this.PromptLabel.Size = new Size(336, 20);
			this.PromptLabel.Text = "How should the editor show the tune?";
			this.ModeOneButton.Location = new Point(24, 38);
			this.ModeOneButton.Size = new Size(324, 20);
			this.ModeOneButton.Text = "Standard";
			this.ModeTwoButton.Location = new Point(24, 62);
			this.ModeTwoButton.Size = new Size(324, 20);
			this.ModeTwoButton.Text = "Expert";
			this.ShareModeCheckBox.Location = new Point(12, 94);
			this.ShareModeCheckBox.Size = new Size(336, 20);
			this.ShareModeCheckBox.Text = "Use this mode in the suite's other programs too";
			this.OkButton.Location = new Point(268, 126);
			this.OkButton.Size = new Size(80, 26);
			this.OkButton.Text = "OK";
			this.OkButton.DialogResult = DialogResult.OK;
			this.Controls.AddRange(new Control[] { this.PromptLabel, this.ModeOneButton, this.ModeTwoButton, this.ShareModeCheckBox, this.OkButton });
			this.AcceptButton = this.OkButton;
			this.ClientSize = new Size(360, 164);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Display Mode";
			this.ResumeLayout(false);
		}

		internal Label PromptLabel;

		internal RadioButton ModeOneButton;

		internal RadioButton ModeTwoButton;

		internal CheckBox ShareModeCheckBox;

		internal Button OkButton;
	}
}
