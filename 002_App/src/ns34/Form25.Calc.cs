using System;
using C1.Win.C1FlexGrid;
using ns3;
using ns45;
using ns60;
using ns9;

namespace ns34
{
	internal sealed partial class Form25
	{
		/// <summary>
		/// The upstream (ambient) conditions the flow is taken at: the standard atmosphere,
		/// 101.325 kPa and 15 °C.
		/// </summary>
		private const double UpstreamPressure = 101.325;

		private const double UpstreamTemperature = 288.15;

		/// <summary>
		/// Shows the airflow table (ReferenceIds.int_1) in the unit and decimals chosen for the
		/// pair (its own unit with one decimal by default).
		/// </summary>
		private void LoadAirflowTable()
		{
			DataSource flow = EditorUtilities.FindTable(dataModel, ReferenceIds.Airflow);
			defaultResult = new CalcResult(EditorUtilities.GetUnitBySymbol(flow.unit), 1);
			CalcResult shown;
			if (!EditorUtilities.GetDisplaySettings().TryGetTableUnit(ReferenceIds.EffectiveArea, out shown))
			{
				shown = defaultResult;
			}
			tableEditor.Table = EditorUtilities.ReadGridTable(dataModel, flow, shown.GetUnit());
			EditorUtilities.SetDecimals(tableEditor, shown.decimals);
		}

		/// <summary>
		/// Calculate: the edited airflow goes into the tune, and the effective area of each
		/// throttle position follows from it by the compressible flow equation into the area
		/// table (ReferenceIds.int_0).
		/// </summary>
		internal void OnApplyClick(object sender, EventArgs e)
		{
			DataSource area = EditorUtilities.FindTable(dataModel, ReferenceIds.EffectiveArea);
			DataSource flow = EditorUtilities.FindTable(dataModel, ReferenceIds.Airflow);
			EditorUtilities.WriteGridTable(dataModel, flow, tableEditor.ToCalculation<Amount, Amount>());
			double[,] flows = EditorUtilities.ReadTableValues(dataModel, flow);
			double[,] gramsPerSecond = new double[flows.GetLength(0), flows.GetLength(1)];
			for (int i = 0; i < flows.GetLength(0); i++)
			{
				for (int j = 0; j < flows.GetLength(1); j++)
				{
					gramsPerSecond[i, j] = new Amount(flows[i, j], EditorUtilities.GetUnitBySymbol(flow.unit)).GetValueIn(ns63.Struct148.GramsPerSecond);
				}
			}
			// Columns in a pressure unit are the manifold pressure, divided by the upstream
			// pressure; other columns are the pressure ratio itself.
			double[] ratios = new double[flow.columnAxis.Length];
			bool pressure = EditorUtilities.FindUnitGroup(EditorUtilities.GetUnitBySymbol(flow.columnAxisUnit)) == Frequency.Group;
			for (int j = 0; j < ratios.Length; j++)
			{
				ratios[j] = pressure ? new Amount(flow.columnAxis[j], EditorUtilities.GetUnitBySymbol(flow.columnAxisUnit)).GetValueIn(Frequency.Kilopascals) / UpstreamPressure : flow.columnAxis[j];
			}
			double[] areas = EditorUtilities.CalculateRowEffectiveAreas(gramsPerSecond, ratios, UpstreamPressure, UpstreamTemperature);
			double[,] values = new double[area.rowCount, area.columnCount];
			for (int i = 0; i < area.rowCount; i++)
			{
				double mm2 = EditorUtilities.Interpolate(flow.rowAxis, areas, area.rowAxis[i]);
				for (int j = 0; j < area.columnCount; j++)
				{
					values[i, j] = new Amount(mm2, Area.SquareMillimetres).GetValueIn(EditorUtilities.GetUnitBySymbol(area.unit));
				}
			}
			EditorUtilities.WriteTableValues(dataModel, area, values);
			EditorUtilities.ClearUndoHistory(tableEditor);
			calculateButton.Enabled = false;
			applyButton.Enabled = false;
			LoadAirflowTable();
			EditorUtilities.RedrawChart(tableEditor);
		}

		/// <summary>
		/// After an edit: the status shows the edited row's effective area as it now follows.
		/// </summary>
		private void OnCellsEdited(C1FlexGrid grid, int c1, int r1, int c2, int r2)
		{
			DataSource flow = EditorUtilities.FindTable(dataModel, ReferenceIds.Airflow);
			Calculation<Amount, Amount> table = tableEditor.ToCalculation<Amount, Amount>();
			int row = r1 - 1;
			double[,] gramsPerSecond = new double[1, flow.columnCount];
			double[] ratios = new double[flow.columnCount];
			bool pressure = EditorUtilities.FindUnitGroup(EditorUtilities.GetUnitBySymbol(flow.columnAxisUnit)) == Frequency.Group;
			for (int j = 0; j < flow.columnCount; j++)
			{
				gramsPerSecond[0, j] = table.cells[row, j].GetValueIn(ns63.Struct148.GramsPerSecond);
				ratios[j] = pressure ? new Amount(flow.columnAxis[j], EditorUtilities.GetUnitBySymbol(flow.columnAxisUnit)).GetValueIn(Frequency.Kilopascals) / UpstreamPressure : flow.columnAxis[j];
			}
			double mm2 = EditorUtilities.CalculateRowEffectiveAreas(gramsPerSecond, ratios, UpstreamPressure, UpstreamTemperature)[0];
			statusLabel.Text = "Effective area " + Math.Round(mm2, 1) + " " + Area.SquareMillimetres.GetSymbol();
		}
	}
}
