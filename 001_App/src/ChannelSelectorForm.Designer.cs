using System;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class ChannelSelectorForm
{
    /// <summary>
    /// The enable box above the channel list and its label.
    /// </summary>
    private void zaz()
    {
        EnableCheck = new CheckBox();
        label = new Label();
        comboBox = new ComboBox();
        SuspendLayout();
        EnableCheck.Checked = true;
        EnableCheck.SetBounds(12, 12, 260, 20);
        EnableCheck.Text = "Enabled";
        label.SetBounds(12, 42, 70, 20);
        label.Text = "Channel:";
        comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox.SetBounds(88, 39, 184, 21);
        ClientSize = new Size(284, 76);
        Controls.AddRange(new Control[] { EnableCheck, label, comboBox });
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// The channel can be chosen only while the box is checked.
    /// </summary>
    private void zba(object sender, EventArgs e)
    {
        comboBox.Enabled = EnableCheck.Checked;
    }
}
