using System.Drawing;
using System.Windows.Forms;

/// <summary>The common look of the program's plain grids.</summary>
internal static class GridHelper
{
    /// <summary>Flat header cells in the system colors, no row headers, and rows that fit their text.</summary>
    internal static void ApplyStyle(params DataGridView[] grids)
    {
        foreach (DataGridView grid in grids)
        {
            grid.EnableHeadersVisualStyles = false;
            grid.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText;
            grid.RowHeadersVisible = false;
            grid.BackgroundColor = SystemColors.Window;
            grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        }
    }
}
