using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Designer part of SettingsPanel (missing from the tree, written from the fields the panel
/// declares): name, code and source rows of a report template, the source editable.
/// </summary>
internal sealed partial class SettingsPanel
{
    private void yra()
    {
        this.label1 = new Label();
        this.label2 = new Label();
        this.label3 = new Label();
        this.label4 = new Label();
        this.label5 = new Label();
        this.valueTextBox = new TextBox();
        this.SuspendLayout();
        this.label1.Location = new Point(3, 6);
        this.label1.Size = new Size(80, 20);
        this.label1.Name = "label1";
        this.label1.Text = "Name";
        this.label2.Location = new Point(86, 6);
        this.label2.Size = new Size(260, 20);
        this.label2.Name = "label2";
        this.label3.Location = new Point(3, 30);
        this.label3.Size = new Size(80, 20);
        this.label3.Name = "label3";
        this.label3.Text = "Code";
        this.label4.Location = new Point(86, 30);
        this.label4.Size = new Size(260, 20);
        this.label4.Name = "label4";
        this.label5.Location = new Point(3, 56);
        this.label5.Size = new Size(80, 20);
        this.label5.Name = "label5";
        this.label5.Text = "Source";
        this.valueTextBox.Location = new Point(86, 54);
        this.valueTextBox.Size = new Size(260, 20);
        this.valueTextBox.Name = "valueTextBox";
        this.valueTextBox.TextChanged += this.OnValueTextChanged;
        this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.label4, this.label5, this.valueTextBox });
        this.Name = "SettingsPanel";
        this.Size = new Size(350, 80);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
