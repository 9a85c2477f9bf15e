using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ns3;
using ns60;
using ns63;

namespace ns32
{
	internal sealed partial class Form13
	{
		private static double[] Axis(decimal minimum, decimal maximum, decimal step)
		{
			List<double> values = new List<double>();
			for (decimal value = minimum; value <= maximum && step > 0m; value += step)
			{
				values.Add((double)value);
			}
			return values.ToArray();
		}

		private double[] Loads()
		{
			return Axis(yAxisMinimumBox.Value, yAxisMaximumBox.Value, yAxisStepBox.Value);
		}

		private double[] Rpms()
		{
			return Axis(axisBox1.Value, axisBox2.Value, axisBox3.Value);
		}

		private double[] Sparks()
		{
			return new double[] { calibration.firstSparkAdvances[firstStepBox.SelectedIndex], calibration.secondSparkAdvances[secondStepBox.SelectedIndex] };
		}

		/// <summary>
		/// Builds the two torque tables of the chosen profile, at the two chosen spark advances,
		/// over the load and rpm axes entered, in the chosen torque unit.
		/// </summary>
		private void BuildTables()
		{
			ProfileOption profile = (ProfileOption)profileBox.SelectedItem;
			double[] loads = Loads();
			double[] rpms = Rpms();
			double[] sparks = Sparks();
			currentUnits = new CalcResult(Struct147.NewtonMetres, 1);
			CalcResult shown = EditorUtilities.GetDisplaySettings().calcResult_0 ?? currentUnits;
			ns11.IAxisValue loadUnit = EditorUtilities.GetUnitBySymbol(yAxisLabel.Text.Contains("kPa") ? "kPa" : "mg");
			tablePanel.Controls.Clear();
			tables.Clear();
			for (int t = 0; t < sparks.Length; t++)
			{
				double[,] torque = calibration.CalculateTorque(profile, loads, rpms, sparks[t]);
				object[] rows = Array.ConvertAll(loads, l => (object)new Amount(l, loadUnit));
				object[] columns = Array.ConvertAll(rpms, r => (object)new Amount(r, EditorUtilities.GetUnitBySymbol("rpm")));
				object[,] cells = new object[loads.Length, rpms.Length];
				for (int i = 0; i < loads.Length; i++)
				{
					for (int j = 0; j < rpms.Length; j++)
					{
						cells[i, j] = new Amount(torque[i, j], Struct147.NewtonMetres);
					}
				}
				Control2 table = new Control2();
				table.Table = new Class1012(rows, columns, cells, shown.GetUnit());
				EditorUtilities.SetDecimals(table, shown.decimals);
				EditorUtilities.AttachEditHandlers(new Func<bool>(CheckCalibration), new Action<ns11.IAxisValue>(ChangeAxisUnit), table, null, null);
				table.SetBeforeBlockWriteHandler(new Action(RecalculateTables));
				table.SetAfterBlockWriteHandler(new Action(RecalculateTablesFully));
				table.SetViewActionHandler(new Func<ViewAction, bool>(ApplyDisplayMode));
				table.SetUndoKeyHandler(new Func<bool>(CommitPendingChanges));
				table.SetRevertHandler(new Action(RestoreDefaults));
				table.SetEditedHandler(new Action(EnableSaving));
				table.Enter += OnTableSelectionChanged;
				table.c1FlexGrid_0.Enter += (sender, e) => OnTableSelectionChanged(table, e);
				table.MouseClick += OnTableMouseClick;
				table.Dock = DockStyle.Top;
				table.Height = 260;
				table.Tag = sparks[t];
				tablePanel.Controls.Add(table);
				tables[t] = table;
			}
			selectedTable = tables[0];
			statusLabel.Text = profile.name + ", spark " + sparks[0].ToString("N1") + " / " + sparks[1].ToString("N1");
		}

		/// <summary>
		/// The view tabs of every table.
		/// </summary>
		private void ShowViewTab(int tab)
		{
			foreach (KeyValuePair<int, Control2> current in tables)
			{
				ShowTab(current.Value, tab);
			}
		}

		private static void ShowTab(Control2 control, int tab)
		{
			control.c1FlexGrid_0.Visible = tab != 3;
			control.c1Chart3D_0.Visible = tab != 1;
			control.c1Chart3D_0.Dock = tab == 3 ? DockStyle.Fill : DockStyle.Bottom;
			EditorUtilities.RedrawChart(control);
		}

		/// <summary>
		/// Calculate: the coefficient tables are refitted to the edited torque tables and the
		/// tables rebuilt from them.
		/// </summary>
		internal void OnCalculateClick(object sender, EventArgs e)
		{
			double[][,] values = new double[tables.Count][,];
			bool[][,] changed = new bool[tables.Count][,];
			for (int t = 0; t < tables.Count; t++)
			{
				Calculation<Amount, Amount> table = tables[t].ToCalculation<Amount, Amount>();
				values[t] = new double[table.cells.GetLength(0), table.cells.GetLength(1)];
				for (int i = 0; i < table.cells.GetLength(0); i++)
				{
					for (int j = 0; j < table.cells.GetLength(1); j++)
					{
						values[t][i, j] = table.cells[i, j].GetValueIn(Struct147.NewtonMetres);
					}
				}
				changed[t] = tables[t].GetChangedCells();
			}
			if (calibration.RefitCoefficients((ProfileOption)profileBox.SelectedItem, Loads(), Rpms(), Sparks(), values, changed))
			{
				ResetTables();
				saveButton.Enabled = false;
			}
		}
	}
}
