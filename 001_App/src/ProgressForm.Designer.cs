using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Designer part of ProgressForm (missing from the tree, written from the fields and members the
/// form uses): dwld builds the controls; dtbm and dtbo set the bar value and the main text, from
/// any thread.
/// </summary>
internal sealed partial class ProgressForm
{
    private void dwld()
    {
        this.panel2 = new Panel();
        this.darth_label = new Label();
        this.labelMain = new Label();
        this.progressBar1 = new ProgressBar();
        this.panel2.SuspendLayout();
        this.SuspendLayout();
        this.labelMain.Location = new Point(12, 12);
        this.labelMain.Size = new Size(376, 20);
        this.labelMain.Name = "labelMain";
        this.progressBar1.Location = new Point(12, 38);
        this.progressBar1.Size = new Size(376, 20);
        this.progressBar1.Name = "progressBar1";
        this.darth_label.Location = new Point(12, 64);
        this.darth_label.Size = new Size(376, 20);
        this.darth_label.Name = "darth_label";
        this.panel2.Dock = DockStyle.Fill;
        this.panel2.Name = "panel2";
        this.panel2.Controls.Add(this.labelMain);
        this.panel2.Controls.Add(this.progressBar1);
        this.panel2.Controls.Add(this.darth_label);
        this.ClientSize = new Size(400, 96);
        this.Controls.Add(this.panel2);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.ControlBox = false;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Name = "ProgressForm";
        this.panel2.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private int dtbm
    {
        set
        {
            ValueState state = new ValueState();
            state.form = this;
            state.value = value;
            this.RunOnFormThread(() => state.form.progressBar1.Value = state.value);
        }
    }

    private string dtbo
    {
        set
        {
            TextState state = new TextState();
            state.form = this;
            state.text = value;
            this.RunOnFormThread(() => state.form.labelMain.Text = state.text);
        }
    }

    private void RunOnFormThread(Action action)
    {
        if (this.InvokeRequired)
        {
            this.Invoke(action);
        }
        else
        {
            action();
        }
    }
}
