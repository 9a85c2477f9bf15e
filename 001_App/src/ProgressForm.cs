/*
 * Progress window that accepts reports in four shapes through IProgress. Number reports go to dtbm
 * and text reports go to dtbo, and the tuple form sets both. The constructor prepares the
 * controls, darkens the panel under dark mode and blanks both labels.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

internal sealed partial class ProgressForm : Form, IProgress<Tuple<int, string>>, IProgress<int>, IProgress<double>, IProgress<string>
{
    private Panel panel2;
    private System.Windows.Forms.Label darth_label;
    private System.Windows.Forms.Label labelMain;
    private ProgressBar progressBar1;
    private System.ComponentModel.IContainer components = null;

    public ProgressForm()
    {
        // Runs first; the lines below then read panel2 and the two labels.
        this.dwld();
        if (Application.IsDarkModeEnabled)
        {
            // Applied only when dark mode is on; otherwise the panel keeps its earlier color.
            this.panel2.BackColor = Color.FromArgb(45, 49, 60);
        }

        // Both labels start blank.
        this.darth_label.Text = null;
        this.labelMain.Text = null;
    }

    public void Report(Tuple<int, string> value)
    {
        this.dtbm = value.Item1;
        this.dtbo = value.Item2;
    }

    public void Report(int value)
    {
        this.dtbm = value;
    }

    public void Report(double value)
    {
        // The cast truncates toward zero: 42.9 becomes 42, and -0.5 becomes 0.
        this.dtbm = (int)value;
    }

    public void Report(string value)
    {
        this.dtbo = value;
    }

    protected override void Dispose(bool disposing)
    {
        // components is disposed only on the disposing path and only when it was created.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Small holders, each pairing the form with one value.
    /// </summary>
    private sealed class StyleState
    {
        public ProgressForm form;
        public ProgressBarStyle style;
    }

    private sealed class TextState
    {
        public ProgressForm form;
        public string text;
    }

    private sealed class ValueState
    {
        public ProgressForm form;
        public int value;
    }

    private sealed class MessageState
    {
        public ProgressForm form;
        public string message;
    }
}
