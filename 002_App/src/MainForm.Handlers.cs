using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using C1.Win.FlexGrid;

// The table editor window's handlers (missing from the tree, written from how the window uses
// them): the grid shows the chosen table of the tune as last saved, in the value unit picked from
// the grid's menu; the grid's increase and decrease step by one unit of the last decimal shown.
// Saving stores the grid's table in the descriptor set; revert goes back to the table as read.
internal sealed partial class MainForm
{
    private TextSpan SelectedSpan => this.textSpans[this.tableComboBox.SelectedIndex];

    // Loads the chosen table into the grid.
    private void aapw()
    {
        Matrix2<object, object> table = this.descriptorSet.GetChart(this.SelectedSpan.entry, false);
        if (this.diagnosticInfo != null)
            table = InUnit(table, this.diagnosticInfo.fvxz());
        this.chartGrid.LoadDataSet(table, 2, !table.IsFrozen, null, null, null, null);
        this.chartGrid.ClearHistory();
    }

    // The value unit picked from the grid's menu: the table is shown in it from now on.
    private void aapw(ActionItem unit)
    {
        this.diagnosticInfo = new DiagnosticInfo(unit, this.chartGrid.GetDiagnosticInfo().fvxy);
        this.aapw();
    }

    // The grid's edit commands: paste, interpolate, and increase or decrease by the step.
    private bool aapw(FlexCell operation)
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
                double step = Math.Pow(10, -this.chartGrid.GetDiagnosticInfo().fvxy) * (operation == FlexCell.INCREASE ? 1 : -1);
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

    private void aapx()
    {
        this.statusLabel.Text = this.chartGrid.GetPrimaryTitle() + " / " + this.chartGrid.GetSecondaryTitle();
    }

    // Asked by the grid's revert item: there is something to revert once edits were saved.
    private bool fyvv()
    {
        return this.descriptorSet.IsChartEdited(this.SelectedSpan.entry);
    }

    // Ctrl+Z: takes back the last edit, if there is one.
    private bool fyvu()
    {
        if (this.chartGrid.EditHistory.Count == 0)
            return false;
        this.chartGrid.UndoLastEdit();
        return true;
    }

    private void aapz()
    {
        CellRange selection = this.chartGrid.DataGrid.Selection;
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
    private void aaqa()
    {
        this.aapw(FlexCell.PASTE);
    }

    // The grid's revert item: back to the table as read from the tune.
    private void aaqb()
    {
        this.descriptorSet.RevertChart(this.SelectedSpan.entry);
        this.aapw();
        this.saveButton.Enabled = false;
    }

    private void aaqc()
    {
        this.saveButton.Enabled = true;
    }

    // Another table chosen in the list: it is shown in its own unit.
    private void aaqe(object sender, EventArgs e)
    {
        this.diagnosticInfo = null;
        this.aapw();
        this.aapx();
    }

    private void aaqt(object sender, EventArgs e)
    {
        this.descriptorSet.SetChart(this.SelectedSpan.entry, this.chartGrid.CreateDataSet<object, object>());
        this.chartGrid.ClearHistory();
        this.saveButton.Enabled = false;
    }

    // A copy of the table with its values in the given unit.
    private static Matrix2<object, object> InUnit(Matrix2<object, object> table, ActionItem unit)
    {
        Quantity[,] cells = new Quantity[table.Cells.GetLength(0), table.Cells.GetLength(1)];
        for (int r = 0; r < cells.GetLength(0); r++)
        {
            for (int c = 0; c < cells.GetLength(1); c++)
                cells[r, c] = new Quantity(table.Cells[r, c].GetValue(unit), unit);
        }
        Matrix2<object, object> result = new Matrix2<object, object>(cells);
        result.RowIndex.label = table.RowIndex.label;
        result.ColumnIndex.label = table.ColumnIndex.label;
        Array.Copy(table.RowIndex.items, result.RowIndex.items, table.RowIndex.items.Length);
        Array.Copy(table.ColumnIndex.items, result.ColumnIndex.items, table.ColumnIndex.items.Length);
        result.IsFrozen = table.IsFrozen;
        return result;
    }
}
