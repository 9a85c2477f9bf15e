using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Designer part of OptionsForm (missing from the tree, written from the fields the form
/// declares): the X unit (seconds or milliseconds), the Y values (raw or processed), the Y
/// modifier (counter), and Save and Done.
/// </summary>
internal sealed partial class OptionsForm
{
    private void InitializeComponent()
    {
        this.groupBoxForX = new GroupBox();
        this.radioButtonForSeconds = new RadioButton();
        this.radioButtonForMilliseconds = new RadioButton();
        this.groupBoxForY = new GroupBox();
        this.radioButtonForRaw = new RadioButton();
        this.radioButtonForProcessed = new RadioButton();
        this.groupBoxForModifyY = new GroupBox();
        this.checkBoxForCounter = new CheckBox();
        this.buttonForSave = new Button();
        this.buttonForDone = new Button();
        this.groupBoxForX.SuspendLayout();
        this.groupBoxForY.SuspendLayout();
        this.groupBoxForModifyY.SuspendLayout();
        this.SuspendLayout();
        this.groupBoxForX.Name = "groupBoxForX";
        this.groupBoxForX.Text = "X";
        this.groupBoxForX.Location = new Point(12, 12);
        this.groupBoxForX.Size = new Size(260, 48);
        this.groupBoxForX.Controls.AddRange(new Control[] { this.radioButtonForSeconds, this.radioButtonForMilliseconds });
        this.radioButtonForSeconds.Name = "radioButtonForSeconds";
        this.radioButtonForSeconds.Text = "Seconds";
        this.radioButtonForSeconds.Location = new Point(10, 20);
        this.radioButtonForSeconds.Size = new Size(110, 20);
        this.radioButtonForSeconds.Checked = true;
        this.radioButtonForMilliseconds.Name = "radioButtonForMilliseconds";
        this.radioButtonForMilliseconds.Text = "Milliseconds";
        this.radioButtonForMilliseconds.Location = new Point(130, 20);
        this.radioButtonForMilliseconds.Size = new Size(120, 20);
        this.groupBoxForY.Name = "groupBoxForY";
        this.groupBoxForY.Text = "Y";
        this.groupBoxForY.Location = new Point(12, 66);
        this.groupBoxForY.Size = new Size(260, 48);
        this.groupBoxForY.Controls.AddRange(new Control[] { this.radioButtonForRaw, this.radioButtonForProcessed });
        this.radioButtonForRaw.Name = "radioButtonForRaw";
        this.radioButtonForRaw.Text = "Raw";
        this.radioButtonForRaw.Location = new Point(10, 20);
        this.radioButtonForRaw.Size = new Size(110, 20);
        this.radioButtonForRaw.Checked = true;
        this.radioButtonForProcessed.Name = "radioButtonForProcessed";
        this.radioButtonForProcessed.Text = "Processed";
        this.radioButtonForProcessed.Location = new Point(130, 20);
        this.radioButtonForProcessed.Size = new Size(120, 20);
        this.groupBoxForModifyY.Name = "groupBoxForModifyY";
        this.groupBoxForModifyY.Text = "Modify Y";
        this.groupBoxForModifyY.Location = new Point(12, 120);
        this.groupBoxForModifyY.Size = new Size(260, 48);
        this.groupBoxForModifyY.Controls.Add(this.checkBoxForCounter);
        this.checkBoxForCounter.Name = "checkBoxForCounter";
        this.checkBoxForCounter.Text = "Counter";
        this.checkBoxForCounter.Location = new Point(10, 20);
        this.checkBoxForCounter.Size = new Size(240, 20);
        this.buttonForSave.Name = "buttonForSave";
        this.buttonForSave.Text = "Save";
        this.buttonForSave.Location = new Point(116, 178);
        this.buttonForSave.Size = new Size(75, 26);
        this.buttonForDone.Name = "buttonForDone";
        this.buttonForDone.Text = "Done";
        this.buttonForDone.Location = new Point(197, 178);
        this.buttonForDone.Size = new Size(75, 26);
        this.buttonForDone.DialogResult = DialogResult.OK;
        this.AcceptButton = this.buttonForDone;
        this.ClientSize = new Size(284, 216);
        this.Controls.AddRange(new Control[] { this.groupBoxForX, this.groupBoxForY, this.groupBoxForModifyY, this.buttonForSave, this.buttonForDone });
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "OptionsForm";
        this.StartPosition = FormStartPosition.CenterParent;
        this.groupBoxForX.ResumeLayout(false);
        this.groupBoxForY.ResumeLayout(false);
        this.groupBoxForModifyY.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
