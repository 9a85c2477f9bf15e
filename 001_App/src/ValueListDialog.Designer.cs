using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// Designer part of ValueListDialog (missing from the tree, written from the fields the dialog
/// declares and the calls its constructor makes): a grid of the values, a From/To/Step row whose
/// Add button fills the grid, and OK, which writes the grid back into the list.
/// </summary>
internal sealed partial class ValueListDialog
{
    private DataGridView _dataGridView;

    private void InitializeComponent()
    {
        _labelCaption = new Label();
        _textBoxCaption = new TextBox();
        _dataGridView = new DataGridView();
        _labelFrom = new Label();
        _textBoxFrom = new TextBox();
        _labelTo = new Label();
        _textBoxTo = new TextBox();
        _labelRows = new Label();
        _textBoxStep = new TextBox();
        _buttonAdd = new Button();
        _labelStripLines = new Label();
        _textBoxStripLines = new TextBox();
        _buttonOK = new Button();
        _buttonCancel = new Button();
        ((System.ComponentModel.ISupportInitialize)_dataGridView).BeginInit();
        SuspendLayout();
        _labelCaption.Name = "_labelCaption";
        _labelCaption.Location = new Point(12, 15);
        _labelCaption.Size = new Size(60, 20);
        _labelCaption.Text = "Caption";
        _textBoxCaption.Name = "_textBoxCaption";
        _textBoxCaption.Location = new Point(78, 12);
        _textBoxCaption.Size = new Size(230, 20);
        _dataGridView.Name = "_dataGridView";
        _dataGridView.Location = new Point(12, 40);
        _dataGridView.Size = new Size(296, 200);
        _labelFrom.Name = "_labelFrom";
        _labelFrom.Location = new Point(12, 251);
        _labelFrom.Size = new Size(40, 20);
        _labelFrom.Text = "From";
        _textBoxFrom.Name = "_textBoxFrom";
        _textBoxFrom.Location = new Point(52, 248);
        _textBoxFrom.Size = new Size(50, 20);
        _labelTo.Name = "_labelTo";
        _labelTo.Location = new Point(108, 251);
        _labelTo.Size = new Size(24, 20);
        _labelTo.Text = "To";
        _textBoxTo.Name = "_textBoxTo";
        _textBoxTo.Location = new Point(132, 248);
        _textBoxTo.Size = new Size(50, 20);
        _labelRows.Name = "_labelRows";
        _labelRows.Location = new Point(188, 251);
        _labelRows.Size = new Size(34, 20);
        _labelRows.Text = "Step";
        _textBoxStep.Name = "_textBoxStep";
        _textBoxStep.Location = new Point(222, 248);
        _textBoxStep.Size = new Size(40, 20);
        _buttonAdd.Name = "_buttonAdd";
        _buttonAdd.Location = new Point(268, 246);
        _buttonAdd.Size = new Size(40, 24);
        _buttonAdd.Text = "Add";
        _labelStripLines.Name = "_labelStripLines";
        _labelStripLines.Location = new Point(12, 283);
        _labelStripLines.Size = new Size(80, 20);
        _labelStripLines.Text = "Strip lines";
        _textBoxStripLines.Name = "_textBoxStripLines";
        _textBoxStripLines.Location = new Point(98, 280);
        _textBoxStripLines.Size = new Size(210, 20);
        _buttonOK.Name = "_buttonOK";
        _buttonOK.Location = new Point(142, 312);
        _buttonOK.Size = new Size(80, 26);
        _buttonOK.Text = "OK";
        _buttonCancel.Name = "_buttonCancel";
        _buttonCancel.Location = new Point(228, 312);
        _buttonCancel.Size = new Size(80, 26);
        _buttonCancel.Text = "Cancel";
        ClientSize = new Size(320, 350);
        Controls.AddRange(new Control[] { _labelCaption, _textBoxCaption, _dataGridView, _labelFrom, _textBoxFrom, _labelTo, _textBoxTo, _labelRows, _textBoxStep, _buttonAdd, _labelStripLines, _textBoxStripLines, _buttonOK, _buttonCancel });
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Values";
        ((System.ComponentModel.ISupportInitialize)_dataGridView).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private void InitialiseDataGridView()
    {
        _dataGridView.AllowUserToAddRows = true;
        _dataGridView.RowHeadersVisible = false;
        _dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        _dataGridView.Columns.Add("Value", "Value");
        foreach (int value in _dataList)
        {
            _dataGridView.Rows.Add(new object[] { value });
        }
    }

    private void InitialiseControls()
    {
        _textBoxFrom.Text = _min.ToString(CultureInfo.CurrentCulture);
        _textBoxTo.Text = _max.ToString(CultureInfo.CurrentCulture);
        _textBoxStep.Text = "1";
    }

    private void InitialiseButtons()
    {
        _buttonAdd.Click += OnAddClick;
        _buttonOK.Click += OnOkClick;
        _buttonCancel.DialogResult = DialogResult.Cancel;
        CancelButton = _buttonCancel;
    }

    // Adds the values From, From + Step, ... up to To, kept inside the dialog's min and max.
    internal void OnAddClick(object sender, EventArgs e)
    {
        if (!int.TryParse(_textBoxFrom.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out int from)
            || !int.TryParse(_textBoxTo.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out int to)
            || !int.TryParse(_textBoxStep.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out int step)
            || step <= 0)
        {
            return;
        }
        for (int value = Math.Max(from, _min); value <= Math.Min(to, _max); value += step)
        {
            _dataGridView.Rows.Add(new object[] { value });
        }
    }

    // Writes the grid's whole-number values back into the list, in grid order.
    internal void OnOkClick(object sender, EventArgs e)
    {
        _dataList.Clear();
        foreach (DataGridViewRow row in _dataGridView.Rows)
        {
            if (!row.IsNewRow && int.TryParse(Convert.ToString(row.Cells[0].Value, CultureInfo.CurrentCulture), NumberStyles.Integer, CultureInfo.CurrentCulture, out int value))
            {
                _dataList.Add(value);
            }
        }
        DialogResult = DialogResult.OK;
    }
}
