using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using C1.Win.FlexGrid;

// The table editor window's handlers (missing from the tree, written from how the window uses
// them): the grid shows the chosen table of the descriptor set as edited, one row per entry and one
// column per argument; saving writes the grid back into the set.
internal sealed partial class MainForm6
{
    private Attribute2 SelectedAttribute => (Attribute2)this.attributeComboBox.SelectedItem;

    private void RefreshTable()
    {
        ResourceTable table = this.SelectedAttribute.Table;
        IList<ResourceTable.ResourceEntry> entries = this.descriptorSet.GetInstallationConfigItems(table, false);
        IList<ResourceTable.TypeBinding> columns = table.GetTableDetails();
        C1FlexGrid grid = this.chartGrid.DataGrid;
        grid.Rows.Count = entries.Count + 1;
        grid.Cols.Count = columns.Count + 1;
        grid.Rows.Fixed = 1;
        grid.Cols.Fixed = 1;
        for (int c = 0; c < columns.Count; c++)
            grid[0, c + 1] = columns[c].Name;
        for (int r = 0; r < entries.Count; r++)
        {
            grid[r + 1, 0] = entries[r].Address;
            for (int c = 0; c < columns.Count; c++)
                grid[r + 1, c + 1] = entries[r].Arguments[c];
        }
    }

    // The selection changed: the labels follow it.
    private void RefreshTable(C1FlexGrid grid, int c1, int r1, int c2, int r2)
    {
        this.RefreshLabels();
    }

    // Paste is the one edit the window does itself: the clipboard's tab-separated text goes in from
    // the selection's top-left cell; every other edit is left to the grid.
    private bool RefreshTable(FlexCell operation)
    {
        if (operation != FlexCell.PASTE || !this.CanEdit() || !Clipboard.ContainsText())
            return false;
        C1FlexGrid grid = this.chartGrid.DataGrid;
        CellRange selection = grid.Selection;
        string[] lines = Clipboard.GetText().TrimEnd('\r', '\n').Split('\n');
        for (int i = 0; i < lines.Length && selection.r1 + i < grid.Rows.Count; i++)
        {
            string[] cells = lines[i].TrimEnd('\r').Split('\t');
            for (int j = 0; j < cells.Length && selection.c1 + j < grid.Cols.Count; j++)
                grid[selection.r1 + i, selection.c1 + j] = cells[j];
        }
        this.OnValueChanged();
        return true;
    }

    private void RefreshLabels()
    {
        C1FlexGrid grid = this.chartGrid.DataGrid;
        this.firstNumericUpDown.Value = grid.Rows.Count - grid.Rows.Fixed;
        this.secondNumericUpDown.Value = grid.Cols.Count - grid.Cols.Fixed;
        this.statusLabel.Text = this.SelectedAttribute.Name;
    }

    private bool CanEdit()
    {
        return !this.SelectedAttribute.Table.AllReadOnly;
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
                text.Append(grid[r, c]);
            }
            text.AppendLine();
        }
        if (text.Length > 0)
            Clipboard.SetText(text.ToString());
    }

    // The grid's paste menu item.
    private void OnClear()
    {
        this.RefreshTable(FlexCell.PASTE);
    }

    // Undo drops the unsaved edits: the grid goes back to the table as last saved.
    private bool CanRunCommand()
    {
        if (!this.saveButton.Enabled)
            return false;
        this.RefreshTable();
        this.saveButton.Enabled = false;
        return true;
    }

    private void OnRedo()
    {
        this.CanRunCommand();
    }

    private void OnValueChanged()
    {
        this.saveButton.Enabled = true;
    }

    private void OnSaveClick(object sender, EventArgs e)
    {
        ResourceTable table = this.SelectedAttribute.Table;
        IList<ResourceTable.ResourceEntry> entries = this.descriptorSet.GetInstallationConfigItems(table, false);
        C1FlexGrid grid = this.chartGrid.DataGrid;
        for (int r = 0; r < entries.Count; r++)
        {
            for (int c = 1; c < grid.Cols.Count; c++)
                this.descriptorSet.SetInstallationConfigItems(table, entries[r], c - 1, grid[r + 1, c]);
        }
        this.saveButton.Enabled = false;
    }
}
