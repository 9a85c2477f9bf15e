using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using C1.Win.FlexGrid;

// The table editor window's handlers (missing from the tree, written from how the window uses
// them): the chart grid shows the chosen table of the tune as last saved, with as many decimals as
// the first box gives; the second box is the step of the grid's increase and decrease. Saving
// stores the grid's table in the descriptor set; revert goes back to the table as read.
internal sealed partial class MainForm6
{
    private Attribute2 SelectedAttribute => (Attribute2)this.attributeComboBox.SelectedItem;

    private void RefreshTable()
    {
        Matrix2<object, object> table = this.descriptorSet.GetChart(this.SelectedAttribute.Entry, false);
        this.chartGrid.LoadDataSet(table, (byte)this.firstNumericUpDown.Value, !table.IsFrozen, null, null, null, null);
        this.chartGrid.ClearHistory();
    }

    // The selection changed.
    private void RefreshTable(C1FlexGrid grid, int c1, int r1, int c2, int r2)
    {
        this.RefreshLabels();
    }

    // The grid's edit commands: paste, interpolate, and increase or decrease by the step.
    private bool RefreshTable(FlexCell operation)
    {
        CellRange selection = this.chartGrid.DataGrid.Selection;
        switch (operation)
        {
            case FlexCell.PASTE:
                if (!Clipboard.ContainsText())
                    return false;
                string[] lines = Clipboard.GetText().TrimEnd('\r', '\n').Split('\n');
                for (int i = 0; i < lines.Length; i++)
                {
                    string[] cells = lines[i].TrimEnd('\r').Split('\t');
                    for (int j = 0; j < cells.Length; j++)
                        this.chartGrid.SetCellValue(selection.r1 - 1 + i, selection.c1 - 1 + j, double.Parse(cells[j], CultureInfo.CurrentCulture), true, double.NaN);
                }
                return true;
            case FlexCell.INCREASE:
            case FlexCell.DECREASE:
                double step = (double)this.secondNumericUpDown.Value * (operation == FlexCell.INCREASE ? 1 : -1);
                for (int r = selection.r1; r <= selection.r2; r++)
                {
                    for (int c = selection.c1; c <= selection.c2; c++)
                        this.chartGrid.SetCellValue(r - 1, c - 1, this.chartGrid.GetNumericCell(r, c) + step, true, double.NaN);
                }
                return true;
            case FlexCell.INTERPOLATE:
                this.chartGrid.InterpolateCells(true, true);
                return true;
        }
        return false;
    }

    private void RefreshLabels()
    {
        this.thirdLabel.Text = this.chartGrid.GetPrimaryTitle();
        this.statusLabel.Text = this.chartGrid.GetSecondaryTitle();
    }

    // Asked by the grid's revert item: there is something to revert once edits were saved.
    private bool CanEdit()
    {
        return this.descriptorSet.IsChartEdited(this.SelectedAttribute.Entry);
    }

    private void OnRefresh()
    {
        this.RefreshTable();
        this.RefreshLabels();
    }

    private void OnDetails()
    {
        this.settingsPanel.Visible = !this.settingsPanel.Visible;
    }

    private void OnCopy()
    {
        C1FlexGrid grid = this.chartGrid.DataGrid;
        CellRange selection = grid.Selection;
        StringBuilder text = new StringBuilder();
        for (int r = selection.r1; r <= selection.r2; r++)
        {
            for (int c = selection.c1; c <= selection.c2; c++)
            {
                if (c > selection.c1)
                    text.Append('\t');
                text.Append(this.chartGrid.GetNumericCell(r, c).ToString(CultureInfo.CurrentCulture));
            }
            text.AppendLine();
        }
        Clipboard.SetText(text.ToString());
    }

    // The grid's paste item.
    private void OnClear()
    {
        this.RefreshTable(FlexCell.PASTE);
    }

    // Ctrl+Z: takes back the last edit, if there is one.
    private bool CanRunCommand()
    {
        if (this.chartGrid.EditHistory.Count == 0)
            return false;
        this.chartGrid.UndoLastEdit();
        return true;
    }

    // The grid's revert item: back to the table as read from the tune.
    private void OnRedo()
    {
        this.descriptorSet.RevertChart(this.SelectedAttribute.Entry);
        this.RefreshTable();
        this.saveButton.Enabled = false;
    }

    private void OnValueChanged()
    {
        this.saveButton.Enabled = true;
    }

    private void OnSaveClick(object sender, EventArgs e)
    {
        this.descriptorSet.SetChart(this.SelectedAttribute.Entry, this.chartGrid.CreateDataSet<object, object>());
        this.chartGrid.ClearHistory();
        this.saveButton.Enabled = false;
    }
}
