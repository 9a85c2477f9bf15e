/*
 * A progress window that accepts reports through four IProgress interfaces. An integer or double
 * sets the bar value, a string sets the status label, and a tuple does both; all updates go
 * through ns60.EditorUtilities. Each nested action class captures the form plus one value, so a
 * single control assignment can be passed around as a delegate. The constructor relies on its
 * initializer to assign the controls before the label text is cleared.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace App.Flags
{
    internal sealed class ProgressForm : Form, IProgress<Tuple<int, string>>, IProgress<int>, IProgress<double>, IProgress<string>
    {
        internal sealed class SetStatusTextAction
        {
            public string text;

            public ProgressForm form;

            internal void ApplyStatusText()
            {
                form.statusLabel.Text = text;
            }
        }

        internal sealed class SetStyleAction
        {
            public ProgressBarStyle style;

            public ProgressForm form;

            internal void ApplyStyle()
            {
                form.progressBar.Style = style;
            }
        }

        internal sealed class ProgressStepAction
        {
            public int step;

            public ProgressForm form;

            internal void AdvanceStep()
            {
                // Sets the bar one past the captured step, and RestoreStep puts it back: for step
                // 4 the bar shows 5, then 4.
                form.progressBar.Value = step + 1;
            }

            internal void RestoreStep()
            {
                form.progressBar.Value = step;
            }
        }

        internal sealed class SetDetailTextAction
        {
            public string text;

            public ProgressForm form;

            internal void ApplyDetailText()
            {
                form.detailLabel.Text = text;
            }
        }

        private IContainer components;

        internal Panel contentPanel;

        internal Label statusLabel;

        internal Label detailLabel;

        internal ProgressBar progressBar;

        public ProgressForm()
        {
            // Expected to assign the controls, because the next two lines dereference statusLabel
            // and detailLabel right away.
            ns60.EditorUtilities.InitializeProgressForm(this);
            statusLabel.Text = null;
            detailLabel.Text = null;
        }

        /// <summary>
        /// Item1 becomes the bar value and Item2 the status text, in that order.
        /// </summary>
        void IProgress<Tuple<int, string>>.Report(Tuple<int, string> value)
        {
            ns60.EditorUtilities.SetProgressValue(value.Item1, this);
            ns60.EditorUtilities.SetStatusText(this, value.Item2);
        }

        void IProgress<int>.Report(int value)
        {
            ns60.EditorUtilities.SetProgressValue(value, this);
        }

        void IProgress<double>.Report(double value)
        {
            // The cast truncates toward zero, so a report of 42.9 sets the bar to 42.
            ns60.EditorUtilities.SetProgressValue((int)value, this);
        }

        void IProgress<string>.Report(string value)
        {
            ns60.EditorUtilities.SetStatusText(this, value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal void CompleteProgress()
        {
            // Fills the bar regardless of the last reported value.
            progressBar.Value = progressBar.Maximum;
        }

        internal void SetNearlyComplete()
        {
            // Leaves the bar one short of full: with Maximum 100 it shows 99.
            progressBar.Value = progressBar.Maximum - 1;
        }
    }
}
