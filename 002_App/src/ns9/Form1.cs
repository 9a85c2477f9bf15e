using System;
using System.Drawing;
using System.Windows.Forms;
using App.Markers;
using ns27;
using ns29;
using ns60;

namespace ns9
{
	/// <summary>
	/// The per-controller check in front of an export: lists the tune's controllers and whether
	/// each is registered. An unregistered one may be registered here, which takes a licence for
	/// its hardware kind.
	/// </summary>
	internal sealed class Form1 : Form
	{
		private readonly string tunePath;

		private readonly DeviceList tune;

		internal ListView ControllerView;

		internal Label MessageLabel;

		internal Button RegisterButton;

		internal Button CloseButton;

		public Form1(string path, DeviceList tune, bool validated, bool allowRegister)
		{
			this.tunePath = path;
			this.tune = tune;
			this.ControllerView = new ListView();
			this.MessageLabel = new Label();
			this.RegisterButton = new Button();
			this.CloseButton = new Button();
			this.SuspendLayout();
			this.ControllerView.Location = new Point(12, 12);
			this.ControllerView.Size = new Size(396, 140);
			this.ControllerView.View = View.Details;
			this.ControllerView.FullRowSelect = true;
			this.ControllerView.MultiSelect = false;
			this.ControllerView.Columns.Add("Controller", 120);
			this.ControllerView.Columns.Add("Serial", 150);
			this.ControllerView.Columns.Add("Status", 120);
			this.MessageLabel.Location = new Point(12, 160);
			this.MessageLabel.Size = new Size(396, 34);
			this.MessageLabel.Text = "Every controller of the tune must be registered before it can be exported.";
			this.RegisterButton.Text = "Register";
			this.RegisterButton.Location = new Point(242, 200);
			this.RegisterButton.Size = new Size(80, 26);
			this.RegisterButton.Visible = allowRegister;
			this.RegisterButton.Click += this.OnRegisterClick;
			this.CloseButton.Text = "Close";
			this.CloseButton.Location = new Point(328, 200);
			this.CloseButton.Size = new Size(80, 26);
			this.CloseButton.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { this.ControllerView, this.MessageLabel, this.RegisterButton, this.CloseButton });
			this.Text = (validated ? "Validated Export" : "Export") + " - " + System.IO.Path.GetFileName(path);
			this.ClientSize = new Size(420, 238);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.CancelButton = this.CloseButton;
			this.ResumeLayout(false);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.FillControllers();
		}

		private void FillControllers()
		{
			this.ControllerView.Items.Clear();
			foreach (Device device in this.tune.ilist_0)
			{
				ControllerEntry entry = new ControllerEntry(device.GetItemKind(), device.GetSerial());
				ListViewItem item = new ListViewItem(new string[]
				{
					device.GetItemKind().ToString(),
					device.GetSerial(),
					EditorUtilities.smethod_1676(EditorUtilities.GetVehicleSettings()).Contains(entry) ? "Registered" : "Not registered"
				});
				item.Tag = entry;
				this.ControllerView.Items.Add(item);
			}
		}

		/// <summary>
		/// Registering a controller takes a licence for its kind; without one nothing changes.
		/// </summary>
		internal void OnRegisterClick(object sender, EventArgs e)
		{
			if (this.ControllerView.SelectedItems.Count == 0)
			{
				return;
			}
			ControllerEntry entry = (ControllerEntry)this.ControllerView.SelectedItems[0].Tag;
			if (!FeatureGate.smethod_2(ns6.AppSession.class2822_0, entry.enum23_0))
			{
				this.MessageLabel.Text = "License not found. A licence for this controller is needed to register it.";
				return;
			}
			VehicleSettings settings = EditorUtilities.GetVehicleSettings();
			if (!settings.list_0.Contains(entry))
			{
				settings.list_0.Add(entry);
				settings.Save();
			}
			this.MessageLabel.Text = "Controller registered.";
			this.FillControllers();
		}
	}
}
