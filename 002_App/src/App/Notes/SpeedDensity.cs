using System;
using System.Collections.Generic;
using ns11;
using ns15;
using ns3;
using ns45;
using ns60;
using ns63;
using ns9;

namespace App.Notes
{
	/// <summary>
	/// A speed density scenario: its name and its five VE tables (manifold pressure rows by rpm
	/// columns, in %): firstTableId the one the airflow is worked out from, secondTableId to fifthTableId the tables
	/// the tune keeps equal to it (written along with it where the tune has them).
	/// </summary>
	internal sealed class ScenarioOption
	{
		internal readonly string name;

		internal readonly int firstTableId;

		internal readonly int secondTableId;

		internal readonly int thirdTableId;

		internal readonly int fourthTableId;

		internal readonly int fifthTableId;

		public ScenarioOption(string name, int first, int second, int third, int fourth, int fifth)
		{
			this.name = name;
			this.firstTableId = first;
			this.secondTableId = second;
			this.thirdTableId = third;
			this.fourthTableId = fourth;
			this.fifthTableId = fifth;
		}

		internal int[] GetTableIds()
		{
			return new int[] { this.firstTableId, this.secondTableId, this.thirdTableId, this.fourthTableId, this.fifthTableId };
		}
	}

	/// <summary>
	/// The tune's values the speed density screen starts from: DisplacementId the engine displacement
	/// (litres), VeMultiplierId the VE multiplier (a fraction), MaxPressureId the highest manifold pressure (kPa),
	/// BoostEnabledId whether boost is enabled (a choice: not 0 is "Enabled").
	/// </summary>
	internal static class ColumnKeys
	{
		internal const int DisplacementId = 2500;

		internal const int VeMultiplierId = 2501;

		internal const int MaxPressureId = 2502;

		internal const int BoostEnabledId = 2503;
	}

	/// <summary>
	/// Speed density: the air mass flow an engine takes in at a manifold pressure and rpm, by
	/// the ideal gas law, m = VE x multiplier x displacement x rpm / 120 x p / (R T), and back
	/// from an airflow to the VE.
	/// </summary>
	internal static class Calculator
	{
		/// <summary>
		/// The intake air temperature the airflow is stated at: 25 °C.
		/// </summary>
		internal const double IntakeTemperature = 298.15;

		private const double GasConstant = 287.05;

		/// <summary>
		/// The airflow in g/s for a VE in %, a multiplier (fraction), a displacement in litres,
		/// an rpm and a manifold pressure in kPa.
		/// </summary>
		internal static double CalculateAirflow(double ve, double multiplier, double litres, double rpm, double kPa)
		{
			return ve / 100.0 * multiplier * litres / 1000.0 * rpm / 120.0 * kPa * 1000.0 / (GasConstant * IntakeTemperature) * 1000.0;
		}

		/// <summary>
		/// The table of airflow (g/s) for the scenario: rows the manifold pressure from one step
		/// up to the highest pressure (with boost enabled) or the barometric pressure (without),
		/// columns the rpm of its VE table, the VE between the table's pressures by straight
		/// lines. baseline: from the tune as it was opened rather than as it stands.
		/// </summary>
		internal static Calculation<Amount, Amount> CalculateAirflowTable(DataModel model, ScenarioOption option, Measurement<Frequency> step, Measurement<Frequency> highest, bool boost, Measurement<Percentage> multiplier, Measurement<Frequency> barometric, Measurement<Duration> displacement, bool baseline)
		{
			DataSource table = EditorUtilities.FindTable(model, option.firstTableId);
			Device device = baseline ? model.originalDevice : model.device;
			double stepKPa = step.GetValueIn(Frequency.Kilopascals);
			double top = (boost ? highest : barometric).GetValueIn(Frequency.Kilopascals);
			List<double> pressures = new List<double>();
			for (int n = 1; n * stepKPa <= top + 1E-09 && stepKPa > 0.0; n++)
			{
				pressures.Add(n * stepKPa);
			}
			IAxisValue rpmUnit = EditorUtilities.GetUnitBySymbol("rpm");
			Amount[] rows = pressures.ConvertAll(p => new Amount(p, Frequency.Kilopascals)).ToArray();
			Amount[] columns = Array.ConvertAll(table.columnAxis, r => new Amount(r, rpmUnit));
			Amount[,] cells = new Amount[rows.Length, columns.Length];
			for (int j = 0; j < columns.Length; j++)
			{
				double[] ve = new double[table.rowCount];
				for (int i = 0; i < table.rowCount; i++)
				{
					ve[i] = table.GetValue(device, i, j);
				}
				for (int i = 0; i < rows.Length; i++)
				{
					double value = EditorUtilities.Interpolate(table.rowAxis, ve, pressures[i]);
					cells[i, j] = new Amount(CalculateAirflow(value, multiplier.GetValueIn(Percentage.Fraction), displacement.GetValueIn(Duration.Litres), table.columnAxis[j], pressures[i]), Struct148.GramsPerSecond);
				}
			}
			return new Calculation<Amount, Amount>(rows, columns, cells);
		}

		/// <summary>
		/// Writes the VE that gives the edited airflow into the scenario's VE tables: at each
		/// pressure of the VE table that lies next to an edited cell of its column (the cell
		/// above or below it), the airflow there (between the rows by straight lines) is turned
		/// back into VE. The tables the tune lacks are left out.
		/// </summary>
		internal static void WriteVeTables(DataModel model, ScenarioOption option, bool boost, Measurement<Percentage> multiplier, Measurement<Frequency> barometric, Measurement<Duration> displacement, Calculation<Amount, Amount> airflow, bool[,] changed)
		{
			DataSource table = EditorUtilities.FindTable(model, option.firstTableId);
			double[] pressures = Array.ConvertAll(airflow.rowAxis.values, a => a.GetValueIn(Frequency.Kilopascals));
			double share = multiplier.GetValueIn(Percentage.Fraction);
			double litres = displacement.GetValueIn(Duration.Litres);
			double[,] ve = EditorUtilities.ReadTableValues(model, table);
			for (int j = 0; j < table.columnCount; j++)
			{
				double[] flows = new double[pressures.Length];
				for (int i = 0; i < pressures.Length; i++)
				{
					flows[i] = airflow.cells[i, j].GetValueIn(Struct148.GramsPerSecond);
				}
				for (int b = 0; b < table.rowCount; b++)
				{
					// The rows the VE table's pressure lies between (the first or last row
					// outside them) decide whether it was edited.
					int above = 0;
					while (above < pressures.Length - 1 && pressures[above] < table.rowAxis[b])
					{
						above++;
					}
					int below = above > 0 && pressures[above] > table.rowAxis[b] ? above - 1 : above;
					bool edited = pressures.Length != 0 && (changed[below, j] || changed[above, j]);
					double unit = CalculateAirflow(100.0, share, litres, table.columnAxis[j], table.rowAxis[b]);
					if (edited && unit > 0.0)
					{
						ve[b, j] = EditorUtilities.Interpolate(pressures, flows, table.rowAxis[b]) / unit * 100.0;
					}
				}
			}
			foreach (int id in option.GetTableIds())
			{
				DataSource other = EditorUtilities.FindTable(model, id);
				if (other != null && other.rowCount == table.rowCount && other.columnCount == table.columnCount)
				{
					EditorUtilities.WriteTableValues(model, other, ve);
				}
			}
		}
	}
}
