using System;
using System.Drawing;
using System.Windows.Forms;
using ns60;

namespace ns47
{
	/// <summary>
	/// A status line with a progress bar: shows a message, or a percentage with a message.
	/// </summary>
	internal sealed class Control20 : UserControl
	{
		internal Label MessageLabel;

		internal ProgressBar ProgressBar;

		public Control20()
		{
			this.MessageLabel = new Label();
			this.ProgressBar = new ProgressBar();
			this.SuspendLayout();
			this.MessageLabel.Dock = DockStyle.Fill;
			this.MessageLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.ProgressBar.Dock = DockStyle.Right;
			this.ProgressBar.Width = 120;
			this.Controls.Add(this.MessageLabel);
			this.Controls.Add(this.ProgressBar);
			this.Height = 24;
			this.ResumeLayout(false);
		}

		internal void DisplayError(string message)
		{
			this.MessageLabel.ForeColor = Color.Red;
			this.MessageLabel.Text = message;
		}

		/// <summary>
		/// Shows a write's progress; the write always goes on.
		/// </summary>
		internal ProcessResult Process(ProgressInfo progress)
		{
			if (this.InvokeRequired)
			{
				return (ProcessResult)this.Invoke(new Func<ProcessResult>(() => this.Process(progress)));
			}
			this.DisplayError(new Tuple<int, string>(progress.Percent, progress.Text));
			return ProcessResult.Continue;
		}

		internal void DisplayError(Tuple<int, string> progress)
		{
			this.MessageLabel.ForeColor = SystemColors.ControlText;
			this.MessageLabel.Text = progress.Item2;
			this.ProgressBar.Value = Math.Max(0, Math.Min(100, progress.Item1));
		}
	}
}
