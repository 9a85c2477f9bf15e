using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ns27;

namespace ns35
{
	/// <summary>
	/// The registered controllers and vehicles, each with the time the program first met it
	/// (from the archive).
	/// </summary>
	internal sealed class Form35 : Form
	{
		internal ListView EntryView;

		internal Button CloseButton;

		public Form35(IList<ControllerEntry> registered, IDictionary<ControllerEntry, DateTime> firstSeen)
		{
			this.EntryView = new ListView();
			this.CloseButton = new Button();
			this.SuspendLayout();
			this.EntryView.Location = new Point(12, 12);
			this.EntryView.Size = new Size(396, 180);
			this.EntryView.View = View.Details;
			this.EntryView.FullRowSelect = true;
			this.EntryView.Columns.Add("Controller", 120);
			this.EntryView.Columns.Add("Serial", 140);
			this.EntryView.Columns.Add("Registered", 130);
			foreach (ControllerEntry entry in registered)
			{
				DateTime time;
				this.EntryView.Items.Add(new ListViewItem(new string[]
				{
					entry.enum23_0.ToString(),
					entry.string_0,
					firstSeen.TryGetValue(entry, out time) ? time.ToString("g") : string.Empty
				}));
			}
			this.CloseButton.Text = "Close";
			this.CloseButton.Location = new Point(328, 200);
			this.CloseButton.Size = new Size(80, 26);
			this.CloseButton.DialogResult = DialogResult.OK;
			this.Controls.AddRange(new Control[] { this.EntryView, this.CloseButton });
			this.Text = "Vehicle Information";
			this.ClientSize = new Size(420, 238);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.CancelButton = this.CloseButton;
			this.ResumeLayout(false);
		}
	}
}
