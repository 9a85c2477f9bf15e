using System;
using System.Globalization;
using System.Windows.Forms;

internal sealed partial class ValueListDialog
{
    private DataGridView _dataGridView;

    private void InitializeComponent()
    {
        _labelCaption = new Label();
        _textBoxCaption = new TextBox();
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
        SuspendLayout();
        _labelCaption.Text = "Caption:";
        _labelCaption.SetBounds(12, 15, 70, 20);
        _textBoxCaption.SetBounds(88, 12, 240, 20);
        _labelFrom.Text = "From:";
        _labelFrom.SetBounds(12, 41, 70, 20);
        _textBoxFrom.SetBounds(88, 38, 60, 20);
        _labelTo.Text = "To:";
        _labelTo.SetBounds(154, 41, 30, 20);
        _textBoxTo.SetBounds(188, 38, 60, 20);
        _labelRows.Text = "Step:";
        _labelRows.SetBounds(12, 67, 70, 20);
        _textBoxStep.SetBounds(88, 64, 60, 20);
        _buttonAdd.Text = "Add";
        _buttonAdd.SetBounds(254, 62, 74, 24);
        _labelStripLines.Text = "Strip lines:";
        _labelStripLines.SetBounds(12, 93, 70, 20);
        _textBoxStripLines.SetBounds(88, 90, 240, 20);
        _buttonOK.Text = "OK";
        _buttonOK.SetBounds(168, 330, 76, 26);
        _buttonCancel.Text = "Cancel";
        _buttonCancel.DialogResult = DialogResult.Cancel;
        _buttonCancel.SetBounds(252, 330, 76, 26);
        Controls.AddRange(new Control[] { _labelCaption, _textBoxCaption, _labelFrom, _textBoxFrom, _labelTo, _textBoxTo, _labelRows, _textBoxStep, _buttonAdd, _labelStripLines, _textBoxStripLines, _buttonOK, _buttonCancel });
        AcceptButton = _buttonOK;
        CancelButton = _buttonCancel;
        ClientSize = new System.Drawing.Size(340, 368);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Values";
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// One value column, one row per value of the list.
    /// </summary>
    private void InitialiseDataGridView()
    {
        _dataGridView = new DataGridView();
        _dataGridView.SetBounds(12, 118, 316, 204);
        _dataGridView.AllowUserToAddRows = false;
        _dataGridView.RowHeadersVisible = false;
        _dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        _dataGridView.Columns.Add("Value", "Value");
        foreach (int value in _dataList)
        {
            _dataGridView.Rows.Add(new object[] { value });
        }
        Controls.Add(_dataGridView);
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
    }

    /// <summary>
    /// Adds the rows from..to by step, kept inside the dialog's min and max.
    /// </summary>
    private void OnAddClick(object sender, EventArgs e)
    {
        if (!int.TryParse(_textBoxFrom.Text, out int from) || !int.TryParse(_textBoxTo.Text, out int to) || !int.TryParse(_textBoxStep.Text, out int step) || step <= 0)
        {
            return;
        }
        for (int value = Math.Max(from, _min); value <= Math.Min(to, _max); value += step)
        {
            _dataGridView.Rows.Add(new object[] { value });
        }
    }

    /// <summary>
    /// Writes the grid's values back into the list the dialog was given.
    /// </summary>
    private void OnOkClick(object sender, EventArgs e)
    {
        _dataList.Clear();
        foreach (DataGridViewRow row in _dataGridView.Rows)
        {
            if (row.Cells[0].Value != null && int.TryParse(row.Cells[0].Value.ToString(), out int value))
            {
                _dataList.Add(value);
            }
        }
        DialogResult = DialogResult.OK;
    }
}
