using System;
using System.Drawing;
using System.Windows.Forms;
using ns60;

namespace ns55
{
	/// <summary>
	/// Log in: signs the user in to their account through the sign-in service, for the connected
	/// interface.
	/// </summary>
	internal sealed class Form48 : Form
	{
		private readonly ConnectionWrapper device;

		internal Label InterfaceLabel;

		internal Label StatusLabel;

		internal Button SignInButton;

		internal Button CloseButton;

		public Form48(ConnectionWrapper device)
		{
			this.device = device;
			this.InterfaceLabel = new Label();
			this.StatusLabel = new Label();
			this.SignInButton = new Button();
			this.CloseButton = new Button();
			this.SuspendLayout();
			this.InterfaceLabel.Location = new Point(12, 12);
			this.InterfaceLabel.Size = new Size(336, 20);
			this.StatusLabel.Location = new Point(12, 38);
			this.StatusLabel.Size = new Size(336, 34);
			this.SignInButton.Text = "Log In";
			this.SignInButton.Location = new Point(182, 80);
			this.SignInButton.Size = new Size(80, 26);
			this.SignInButton.Click += this.OnSignInClick;
			this.CloseButton.Text = "Close";
			this.CloseButton.Location = new Point(268, 80);
			this.CloseButton.Size = new Size(80, 26);
			this.CloseButton.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { this.InterfaceLabel, this.StatusLabel, this.SignInButton, this.CloseButton });
			this.Text = "Log In";
			this.ClientSize = new Size(360, 118);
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
			string serial = this.device == null ? null : this.device.imethod_7();
			this.InterfaceLabel.Text = "Interface: " + (string.IsNullOrEmpty(serial) ? "none" : serial);
		}

		internal async void OnSignInClick(object sender, EventArgs e)
		{
			this.SignInButton.Enabled = false;
			this.StatusLabel.Text = "Signing in...";
			Tuple<bool, string> result = await MsalAuthService.SignInAsync(this);
			this.StatusLabel.Text = result.Item1 ? "Signed in." : "Sign-in failed. " + result.Item2;
			this.SignInButton.Enabled = true;
		}
	}
}
