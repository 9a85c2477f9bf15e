using System;
using C1.Win.C1FlexGrid;
using ns3;
using ns45;
using ns60;

namespace ns46
{
	internal sealed partial class Form24
	{
		/// <summary>
		/// Shows the chosen pair's torque table in the unit and decimals chosen for it (the
		/// table's own unit with one decimal by default).
		/// </summary>
		private void ShowTorqueTable()
		{
			SelectionEntry entry = selectionEntries[selectionComboBox.SelectedIndex];
			DataSource torque = EditorUtilities.FindTable(dataModel, entry.torqueTableId);
			defaultResult = new CalcResult(EditorUtilities.GetUnitBySymbol(torque.unit), 1);
			CalcResult shown;
			if (!EditorUtilities.GetDisplaySettings().TryGetTableUnit(entry.torqueTableId, out shown))
			{
				shown = defaultResult;
			}
			tableEditor.Table = EditorUtilities.ReadGridTable(dataModel, torque, shown.GetUnit());
			EditorUtilities.SetDecimals(tableEditor, shown.decimals);
			unitLabel.Text = torque.rowAxisUnit + " by " + torque.columnAxisUnit;
		}

		/// <summary>
		/// Another pair: its torque table is shown, unapplied edits are dropped.
		/// </summary>
		internal void OnSelectionChanged(object sender, EventArgs e)
		{
			if (tableEditor == null || selectionEntries == null)
			{
				return;
			}
			EditorUtilities.ClearUndoHistory(tableEditor);
			calculateButton.Enabled = false;
			applyButton.Enabled = false;
			ShowTorqueTable();
			EditorUtilities.RedrawChart(tableEditor);
		}

		/// <summary>
		/// Calculate: the edited torque table goes into the tune and its inverse is worked out
		/// into the pair's inverse table.
		/// </summary>
		internal void OnApplyClick(object sender, EventArgs e)
		{
			SelectionEntry entry = selectionEntries[selectionComboBox.SelectedIndex];
			DataSource torque = EditorUtilities.FindTable(dataModel, entry.torqueTableId);
			DataSource inverse = EditorUtilities.FindTable(dataModel, entry.inverseTableId);
			EditorUtilities.WriteGridTable(dataModel, torque, tableEditor.ToCalculation<Amount, Amount>());
			double[,] values = EditorUtilities.ReadTableValues(dataModel, torque);
			// The inverse's torque axis may be in another torque unit than the table's values.
			double[] torques = new double[inverse.columnAxis.Length];
			for (int k = 0; k < torques.Length; k++)
			{
				torques[k] = new Amount(inverse.columnAxis[k], EditorUtilities.GetUnitBySymbol(inverse.columnAxisUnit)).GetValueIn(EditorUtilities.GetUnitBySymbol(torque.unit));
			}
			EditorUtilities.WriteTableValues(dataModel, inverse, EditorUtilities.InvertTorqueTable(torque.rowAxis, torque.columnAxis, values, inverse.rowAxis, torques));
			EditorUtilities.ClearUndoHistory(tableEditor);
			calculateButton.Enabled = false;
			applyButton.Enabled = false;
			ShowTorqueTable();
			EditorUtilities.RedrawChart(tableEditor);
		}

		/// <summary>
		/// After an edit: the status tells when a row no longer rises, so its inverse takes the
		/// first crossing of each torque.
		/// </summary>
		private void UpdateRisingStatus(C1FlexGrid grid, int c1, int r1, int c2, int r2)
		{
			double[,] values = new double[tableEditor.Table.cells.GetLength(0), tableEditor.Table.cells.GetLength(1)];
			for (int i = 0; i < values.GetLength(0); i++)
			{
				for (int j = 0; j < values.GetLength(1); j++)
				{
					values[i, j] = tableEditor.GetShownValue(i, j);
				}
			}
			statusLabel.Text = EditorUtilities.IsTorqueRising(values) ? tableEditor.GetDisplayFormat().GetUnit().GetSymbol() : "Torque falls along a row: the inverse takes the first crossing";
		}
	}
}
