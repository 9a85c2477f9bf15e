using System;

namespace ns11
{
	internal partial class Form4
	{
		/// <summary>
		/// Shows the last progress the engine reported (see Report), on the UI thread.
		/// </summary>
		private void ProgressTimer_Tick(object sender, EventArgs e)
		{
			lock (this.progressLock)
			{
				this.TranslationProgress.Value = Math.Max(this.TranslationProgress.Minimum, Math.Min(this.TranslationProgress.Maximum, this.progressValue));
				this.StatusLabel.Text = this.progressMessage ?? this.StatusLabel.Text;
			}
		}
	}
}
