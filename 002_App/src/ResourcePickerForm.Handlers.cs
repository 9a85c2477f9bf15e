using C1.Win.FlexGrid;
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// ResourcePickerForm's handlers (missing from the tree, written from the form's calls): loading
/// the picked entry's table into the grid, the grid's copy, paste, step, undo and revert, the
/// view buttons and saving the table back to the tune.
/// </summary>
internal sealed partial class ResourcePickerForm
{
    /// <summary>The picked entry's table id: the first id where the tune holds it, else the other.</summary>
    private int abjw()
    {
        TextSpan2 entry = entries[resourceComboBox.SelectedIndex];
        return descriptorSet.HasMap(entry.Id) ? entry.Id : entry.AlternateId;
    }

    /// <summary>Loads the picked entry's table, as the tune holds it, into the grid.</summary>
    private void abjm()
    {
        TextSpan2 entry = entries[resourceComboBox.SelectedIndex];
        Matrix2<object, object> map = descriptorSet.GetMap(abjw());
        byte decimals = diagnosticInfo != null ? diagnosticInfo.fvxy : (byte)1;
        chartGrid.LoadDataSet(map, decimals, true, null, null, null, null);
        chartGrid.ClearHistory();
        saveButton.Enabled = false;
        Text = entry.Text;
    }

    /// <summary>Shows the size of the table loaded.</summary>
    private void abjn()
    {
        infoLabel.Text = string.Format(CultureInfo.CurrentCulture, "{0} x {1}", chartGrid.AppModel.RowIndex.items.Length, chartGrid.AppModel.ColumnIndex.items.Length);
    }

    /// <summary>The value unit picked from the grid's menu: kept, with the decimals shown, for the tables loaded next.</summary>
    private void abjm(ActionItem item)
    {
        diagnosticInfo = new DiagnosticInfo(item, chartGrid.GetDiagnosticInfo().fvxy);
        chartGrid.SetDecimalPlaces(diagnosticInfo.fvxy);
    }

    /// <summary>The grid's selection changed: the label shows the cells selected.</summary>
    private void abjm(C1FlexGrid grid, int c1, int r1, int c2, int r2)
    {
        infoLabel.Text = string.Format(CultureInfo.CurrentCulture, "{0} x {1}", Math.Abs(r2 - r1) + 1, Math.Abs(c2 - c1) + 1);
    }

    /// <summary>Copies the selected cells to the clipboard, tab between columns, one line a row.</summary>
    private void abjp()
    {
        CellRange range = chartGrid.DataGrid.Selection;
        StringBuilder text = new StringBuilder();
        for (int r = Math.Min(range.r1, range.r2); r <= Math.Max(range.r1, range.r2); r++)
        {
            for (int c = Math.Min(range.c1, range.c2); c <= Math.Max(range.c1, range.c2); c++)
            {
                if (c != Math.Min(range.c1, range.c2))
                {
                    text.Append('\t');
                }
                text.Append(chartGrid.GetNumericCell(r, c).ToString(CultureInfo.CurrentCulture));
            }
            text.AppendLine();
        }
        Clipboard.SetText(text.ToString());
    }

    /// <summary>Pastes the clipboard over the selection.</summary>
    private void abjq()
    {
        abjm(FlexCell.OVERWRITE);
    }

    /// <summary>
    /// The grid's commands: paste (merge or overwrite) takes the clipboard's values from the
    /// selection's top left cell; increase and decrease step the selected cells by the edit box's
    /// value; interpolate fills the selection between its edges. True when the command was run.
    /// </summary>
    private bool abjm(FlexCell operation)
    {
        CellRange range = chartGrid.DataGrid.Selection;
        int top = Math.Min(range.r1, range.r2) - 1;
        int left = Math.Min(range.c1, range.c2) - 1;
        switch (operation)
        {
            case FlexCell.PASTE:
            case FlexCell.OVERWRITE:
                if (!Clipboard.ContainsText())
                {
                    return false;
                }
                string[] lines = Clipboard.GetText().Replace("\r", "").Split('\n');
                for (int y = 0; y < lines.Length && top + y < chartGrid.AppModel.RowIndex.items.Length; y++)
                {
                    string[] cells = lines[y].Split('\t');
                    for (int x = 0; x < cells.Length && left + x < chartGrid.AppModel.ColumnIndex.items.Length; x++)
                    {
                        if (double.TryParse(cells[x], NumberStyles.Float, CultureInfo.CurrentCulture, out double value))
                        {
                            chartGrid.SetCellValue(top + y, left + x, value, true, double.NaN);
                        }
                    }
                }
                return true;
            case FlexCell.INCREASE:
            case FlexCell.DECREASE:
                double step = double.Parse(editTextBox.Text, CultureInfo.CurrentCulture);
                if (operation == FlexCell.DECREASE)
                {
                    step = -step;
                }
                for (int r = top; r <= Math.Max(range.r1, range.r2) - 1; r++)
                {
                    for (int c = left; c <= Math.Max(range.c1, range.c2) - 1; c++)
                    {
                        chartGrid.SetCellValue(r, c, chartGrid.GetNumericCell(r + 1, c + 1) + step, true, double.NaN);
                    }
                }
                return true;
            case FlexCell.INTERPOLATE:
                chartGrid.InterpolateCells(true, true);
                return true;
            default:
                return false;
        }
    }

    /// <summary>Whether the table differs from the tune's: the save button is enabled then.</summary>
    private bool fyww()
    {
        return saveButton.Enabled;
    }

    /// <summary>Undoes the last edit; false when there is none.</summary>
    private bool fywv()
    {
        if (chartGrid.EditHistory.Count == 0)
        {
            return false;
        }
        chartGrid.UndoLastEdit();
        saveButton.Enabled = chartGrid.EditHistory.Count > 0;
        return true;
    }

    /// <summary>Reverts the table to the tune's.</summary>
    private void abjr()
    {
        abjm();
    }

    /// <summary>A value changed: the table now differs from the tune's.</summary>
    private void abjs()
    {
        saveButton.Enabled = true;
    }

    /// <summary>The view buttons: the grid's layout follows the first five.</summary>
    private void abjo(object sender, EventArgs e)
    {
        chartGrid.ApplyLayout(viewButton1.Checked, viewButton2.Checked, viewButton3.Checked, viewButton4.Checked, viewButton5.Checked, false);
    }

    /// <summary>The undo button.</summary>
    private void abjk(object sender, EventArgs e)
    {
        fywv();
    }

    /// <summary>The edit buttons: copy, paste, increase, decrease, interpolate.</summary>
    private void abjl(object sender, EventArgs e)
    {
        if (sender == editButton5)
        {
            abjp();
        }
        else if (sender == editButton6)
        {
            abjm(FlexCell.PASTE);
        }
        else if (sender == editButton7)
        {
            abjm(FlexCell.INCREASE);
        }
        else if (sender == editButton8)
        {
            abjm(FlexCell.DECREASE);
        }
        else if (sender == editButton9)
        {
            abjm(FlexCell.INTERPOLATE);
        }
    }

    /// <summary>Another entry picked: its table is loaded.</summary>
    private void abkh(object sender, EventArgs e)
    {
        abjm();
        abjn();
    }

    /// <summary>Saves the grid's table back to the tune.</summary>
    private void abkj(object sender, EventArgs e)
    {
        descriptorSet.SetMap(abjw(), chartGrid.CreateDataSet<object, object>());
        chartGrid.ClearHistory();
        saveButton.Enabled = false;
    }
}
