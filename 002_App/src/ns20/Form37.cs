using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ns20
{
	/// <summary>
	/// Picks one of several codes for the tune in the calibration details window. Each line shows
	/// the key a code belongs to and the code; the code picked last time is selected at first.
	/// </summary>
	internal sealed class Form37 : Form
	{
		internal ListBox CodeList;

		internal Button OkButton;

		internal Button CancelDialogButton;

		public Form37(IDictionary<uint, ushort> codes, ushort preselected)
		{
			InitializeComponent();
			foreach (KeyValuePair<uint, ushort> code in codes)
			{
				int index = CodeList.Items.Add(new Entry(code.Key, code.Value));
				if (code.Value == preselected)
				{
					CodeList.SelectedIndex = index;
				}
			}
		}

		private void InitializeComponent()
		{
			CodeList = new ListBox();
			OkButton = new Button();
			CancelDialogButton = new Button();
			SuspendLayout();
			CodeList.Location = new Point(12, 12);
			CodeList.Size = new Size(256, 134);
			CodeList.DoubleClick += delegate
			{
				if (CodeList.SelectedItem != null)
				{
					DialogResult = DialogResult.OK;
				}
			};
			OkButton.Text = "OK";
			OkButton.Location = new Point(102, 154);
			OkButton.Size = new Size(80, 26);
			OkButton.DialogResult = DialogResult.OK;
			CancelDialogButton.Text = "Cancel";
			CancelDialogButton.Location = new Point(188, 154);
			CancelDialogButton.Size = new Size(80, 26);
			CancelDialogButton.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { CodeList, OkButton, CancelDialogButton });
			Text = "Choose Code";
			ClientSize = new Size(280, 192);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AcceptButton = OkButton;
			CancelButton = CancelDialogButton;
			ResumeLayout(false);
		}

		internal sealed class Entry
		{
			internal readonly uint Key;

			internal readonly ushort Code;

			public Entry(uint key, ushort code)
			{
				Key = key;
				Code = code;
			}

			public override string ToString()
			{
				return Key.ToString("X8") + ": " + Code;
			}
		}
	}
}
