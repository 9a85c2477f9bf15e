using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.Markers;
using ns27;
using ns60;

namespace ns35
{
	/// <summary>
	/// The registered controllers, to edit: a controller may be removed, and added by hardware
	/// kind and serial, which takes a licence for the kind. The form is the edited list.
	/// </summary>
	internal sealed class Form34 : Form, IEnumerable<ControllerEntry>, IEnumerable
	{
		private readonly List<ControllerEntry> entries;

		internal ListBox EntryList;

		internal ComboBox KindBox;

		internal TextBox SerialBox;

		internal Button AddButton;

		internal Button RemoveButton;

		internal Button CloseButton;

		internal Label MessageLabel;

		public Form34(IList<ControllerEntry> registered)
		{
			this.entries = new List<ControllerEntry>(registered);
			this.EntryList = new ListBox();
			this.KindBox = new ComboBox();
			this.SerialBox = new TextBox();
			this.AddButton = new Button();
			this.RemoveButton = new Button();
			this.CloseButton = new Button();
			this.MessageLabel = new Label();
			this.SuspendLayout();
			this.EntryList.Location = new Point(12, 12);
			this.EntryList.Size = new Size(300, 160);
			this.KindBox.Location = new Point(12, 182);
			this.KindBox.Size = new Size(120, 21);
			this.KindBox.DropDownStyle = ComboBoxStyle.DropDownList;
			foreach (ItemKind kind in Enum.GetValues(typeof(ItemKind)))
			{
				this.KindBox.Items.Add(kind);
			}
			if (this.KindBox.Items.Count > 0)
			{
				this.KindBox.SelectedIndex = 0;
			}
			this.SerialBox.Location = new Point(138, 182);
			this.SerialBox.Size = new Size(174, 20);
			this.AddButton.Text = "Add";
			this.AddButton.Location = new Point(318, 180);
			this.AddButton.Size = new Size(80, 26);
			this.AddButton.Click += this.OnAddClick;
			this.RemoveButton.Text = "Remove";
			this.RemoveButton.Location = new Point(318, 12);
			this.RemoveButton.Size = new Size(80, 26);
			this.RemoveButton.Click += this.OnRemoveClick;
			this.MessageLabel.Location = new Point(12, 212);
			this.MessageLabel.Size = new Size(300, 34);
			this.CloseButton.Text = "Close";
			this.CloseButton.Location = new Point(318, 216);
			this.CloseButton.Size = new Size(80, 26);
			this.CloseButton.DialogResult = DialogResult.OK;
			this.Controls.AddRange(new Control[] { this.EntryList, this.KindBox, this.SerialBox, this.AddButton, this.RemoveButton, this.MessageLabel, this.CloseButton });
			this.Text = "Controllers";
			this.ClientSize = new Size(410, 254);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.CancelButton = this.CloseButton;
			this.ResumeLayout(false);
			this.FillList();
		}

		private void FillList()
		{
			this.EntryList.Items.Clear();
			foreach (ControllerEntry entry in this.entries)
			{
				this.EntryList.Items.Add(entry.enum23_0 + ", " + entry.string_0);
			}
		}

		internal void OnRemoveClick(object sender, EventArgs e)
		{
			if (this.EntryList.SelectedIndex < 0)
			{
				return;
			}
			this.entries.RemoveAt(this.EntryList.SelectedIndex);
			this.FillList();
		}

		/// <summary>
		/// A new controller takes a licence for its hardware kind; without one nothing is added.
		/// </summary>
		internal void OnAddClick(object sender, EventArgs e)
		{
			if (this.KindBox.SelectedItem == null || this.SerialBox.Text.Trim().Length == 0)
			{
				return;
			}
			ControllerEntry entry = new ControllerEntry((ItemKind)this.KindBox.SelectedItem, this.SerialBox.Text.Trim());
			if (!FeatureGate.smethod_2(ns6.AppSession.class2822_0, entry.enum23_0))
			{
				this.MessageLabel.Text = "License not found. A licence for this controller is needed to add it.";
				return;
			}
			if (!this.entries.Contains(entry))
			{
				this.entries.Add(entry);
			}
			this.MessageLabel.Text = null;
			this.FillList();
		}

		public IEnumerator<ControllerEntry> GetEnumerator()
		{
			return this.entries.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}
}
