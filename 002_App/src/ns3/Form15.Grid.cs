using System;
using C1.Win.C1FlexGrid;
using ns11;
using ns49;
using ns60;

namespace ns3 {
    internal partial class Form15
    {
        /// <summary>
        /// Fills the grid anew: the values ResolveGrid gives for the mode, in the unit and
        /// decimals chosen for the table (the stored ones, else the table's own with two), each
        /// axis in the unit chosen for it; what differs from the table as it was set is marked
        /// changed. The history starts afresh.
        /// </summary>
        internal void FillGrid() {
            Class1012 values = this.ResolveGrid();
            IAxisValue unit = values.cells.Length != 0 && values.cells[0, 0] is Amount amount ? amount.GetUnit() : null;
            this.defaultLocation = new CalcResult(unit, 2);
            CalcResult location;
            if (!EditorUtilities.GetDisplaySettings().TryGetTableUnit(this.Table.id, out location) || (location.GetUnit() != unit && (EditorUtilities.FindUnitGroup(unit) == null || EditorUtilities.FindUnitGroup(location.GetUnit()) != EditorUtilities.FindUnitGroup(unit)))) {
                location = this.defaultLocation;
            }
            values.iaxisValue_0 = location.GetUnit();
            this.TableView.decimals = location.decimals;
            this.defaultRowAxis = AxisUnit(values.rowAxis.values);
            this.defaultColumnAxis = AxisUnit(values.columnAxis.values);
            DisplaySettings store = EditorUtilities.GetDisplaySettings();
            if (store.rowAxisUnits.ContainsKey(this.Table.id)) {
                ConvertAxis(values.rowAxis.values, store.rowAxisUnits[this.Table.id]);
            }
            if (store.columnAxisUnits.ContainsKey(this.Table.id)) {
                ConvertAxis(values.columnAxis.values, store.columnAxisUnits[this.Table.id]);
            }
            EditMode mode = this.TableView.editMode;
            this.TableView.ShowValues(values, (int)mode, mode != EditMode.const_3, null, null, null, null);
            this.TableView.editMode = mode;
            this.ShowHistoryButton.Enabled = false;
            this.ReduceButton.Enabled = location.decimals > 0;
        }

        private static IAxisValue AxisUnit(object[] axis) {
            return axis.Length != 0 && axis[0] is Amount amount ? amount.GetUnit() : null;
        }

        /// <summary>
        /// The axis' amounts in the unit, where it is one of their quantity's.
        /// </summary>
        private static void ConvertAxis(object[] axis, IAxisValue unit) {
            IAxisValue own = AxisUnit(axis);
            if (own == null || unit == null || EditorUtilities.FindUnitGroup(own) == null || EditorUtilities.FindUnitGroup(own) != EditorUtilities.FindUnitGroup(unit)) {
                return;
            }
            for (int i = 0; i < axis.Length; i++) {
                axis[i] = ((Amount)axis[i]).ConvertTo(unit);
            }
        }

        /// <summary>
        /// The grid was filled anew: the chart follows it.
        /// </summary>
        private void RedrawChartAfterFill() {
            EditorUtilities.RedrawChart(this.TableView);
        }

        /// <summary>
        /// The values were changed in the grid: the chart follows them.
        /// </summary>
        private void RedrawChartAfterEdit() {
            EditorUtilities.RedrawChart(this.TableView);
        }

        /// <summary>
        /// Cells of the grid (columns c1..c2, rows r1..r2, the axes at 0) were edited or taken
        /// back, or the selection is to be handled anew: a value that now differs from the tune's
        /// goes into the tune. The comparison shown as it is takes no edit; in the difference
        /// mode only the cells typed in hold a value (the others a difference) and the grid is
        /// filled anew.
        /// </summary>
        internal void ApplyCellEdits(C1FlexGrid grid, int c1, int r1, int c2, int r2) {
            if (this.ActiveModel != null && this.TableView.editMode == EditMode.const_2) {
                return;
            }
            bool difference = this.ActiveModel != null && this.TableView.editMode == EditMode.const_3;
            Class1012 table = this.TableView.Table;
            bool[,] changed = this.TableView.GetChangedCells();
            for (int row = Math.Max(Math.Min(r1, r2), 1); row <= Math.Min(Math.Max(r1, r2), table.cells.GetLength(0)); row++) {
                for (int column = Math.Max(Math.Min(c1, c2), 1); column <= Math.Min(Math.Max(c1, c2), table.cells.GetLength(1)); column++) {
                    object cell = table.cells[row - 1, column - 1];
                    Amount item = cell is Amount amount ? amount : new Amount(Convert.ToDouble(cell, System.Globalization.CultureInfo.InvariantCulture), null);
                    if (difference ? changed[row - 1, column - 1] : Amount.Differs(this.ComputeValueFunction(column - 1, row - 1), item)) {
                        this.WriteValue(column - 1, row - 1, item, false);
                    }
                }
            }
            if (difference) {
                this.FillGrid();
            }
            this.RedrawChartAfterEdit();
        }

        private bool HandleViewAction(ViewAction action) {
            return EditorUtilities.ShowCurrentCell(this.TableView, action);
        }

        /// <summary>
        /// A new selection: the status line names the cell and, with a comparison, its value
        /// there.
        /// </summary>
        private void OnSelectionChanged() {
            this.StatusLabel.Text = this.CellText();
        }

        /// <summary>
        /// The grid was filled anew.
        /// </summary>
        private void OnGridFilled() {
            this.RedrawChartAfterFill();
            this.StatusLabel.Text = this.CellText();
        }

        /// <summary>
        /// The selected cell's axis values and value in the shown unit; with a comparison, its
        /// value in the comparison too.
        /// </summary>
        private string CellText() {
            Class1012 table = this.TableView.Table;
            int row = this.TableView.c1FlexGrid_0.Row - 1;
            int column = this.TableView.c1FlexGrid_0.Col - 1;
            string unit = this.TableView.GetDisplayFormat().GetUnit() == null ? "" : " " + this.TableView.GetDisplayFormat().GetUnit().GetSymbol();
            if (table == null || row < 0 || column < 0 || row >= table.cells.GetLength(0) || column >= table.cells.GetLength(1)) {
                return unit.Trim();
            }
            string text = string.Format("{0} / {1}: {2}{3}", table.rowAxis.values[row], table.columnAxis.values[column], Math.Round(this.TableView.GetShownValue(row, column), this.TableView.decimals), unit);
            if (this.ActiveModel != null && this.CurrentGrid != null && this.CurrentGrid.cells[row, column] is Amount other) {
                text += string.Format(" (comparison {0}{1})", Math.Round(other.GetValueIn(this.TableView.GetDisplayFormat().GetUnit() ?? other.GetUnit()), this.TableView.decimals), unit);
            }
            return text;
        }
    }
}
