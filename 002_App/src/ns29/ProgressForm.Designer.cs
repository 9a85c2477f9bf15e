using System;
using System.ComponentModel;
using System.Windows.Forms;
using ns60;

namespace ns29
{
	internal sealed class ProgressForm : Form, IProgress<Tuple<int, string>>
	{
		private IContainer components;
		internal Label TitleLabel;
		internal Label DetailLabel;
		internal Label PercentLabel;
		internal System.Windows.Forms.ProgressBar ProgressBar;
		internal Label StatusLabel;
		internal Label ElapsedLabel;
		internal Label RemainingLabel;
		internal Label HintLabel;
		internal Label CountLabel;
		internal Panel ButtonPanel;
		internal Button CloseButton;
		internal Label FooterLabel;

		public ProgressForm()
		{
			EditorUtilities.InitializeProgressForm(this);
			this.StatusLabel.Text = null;
		}

		internal void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			if (!this.CloseButton.Enabled)
			{
				e.Cancel = true;
			}
		}

		void IProgress<Tuple<int, string>>.Report(Tuple<int, string> value)
		{
			EditorUtilities.SetStatusText(this, value.Item2);
			EditorUtilities.SetProgressValue(value.Item1, this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		internal sealed class StatusTextUpdater
		{
			public StatusTextUpdater()
			{
			}

			internal void Apply()
			{
				this.Owner.StatusLabel.Text = this.Text;
			}

			public string Text;

			public ProgressForm Owner;
		}

		internal sealed class ProgressValueUpdater
		{
			public ProgressValueUpdater()
			{
			}

			internal void Apply()
			{
				this.Owner.ProgressBar.Value = this.Percent;
			}

			public int Percent;

			public ProgressForm Owner;
		}

		internal sealed class ButtonStateUpdater
		{
			public ButtonStateUpdater()
			{
			}

			internal void Apply()
			{
				this.Owner.CloseButton.Enabled = this.IsButtonEnabled;
				this.Owner.CloseButton.Text = this.ButtonText;
			}

			public bool IsButtonEnabled;

			public string ButtonText;

			public ProgressForm Owner;
		}
	}
}
