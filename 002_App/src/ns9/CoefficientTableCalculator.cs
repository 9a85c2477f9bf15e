using System;
using ns15;
using ns3;
using ns45;
using ns60;

namespace ns9
{
	/// <summary>
	/// Works a configuration's coefficient tables out of an edited VE table (rows manifold
	/// pressure in kPa, columns rpm): at each rpm of the coefficient tables whose VE the edits
	/// change, the VE column there (between the table's columns by straight lines) is fitted by
	/// least squares with c0 + c1 p + c2 p², and the three coefficients are written into the
	/// tune.
	/// </summary>
	internal sealed class CoefficientTableCalculator
	{
		private readonly DataModel model;

		public CoefficientTableCalculator(DataModel model)
		{
			this.model = model;
		}

		/// <summary>
		/// False when nothing was written: no cell changed, the model lacks the configuration's
		/// tables, or the table has fewer than three rows to fit.
		/// </summary>
		internal bool WriteCoefficients(ConfigurationKind kind, Calculation<double, int> values, bool[,] changed)
		{
			int rows = values.cells.GetLength(0);
			int columns = values.cells.GetLength(1);
			if (rows < 3 || (int)kind < 0 || !new Class34(this.model).configurations.Contains(kind))
			{
				return false;
			}
			DataSource[] tables = new DataSource[3];
			for (int k = 0; k < 3; k++)
			{
				tables[k] = EditorUtilities.FindTable(this.model, Class34.coefficientTableIds[(int)kind][k]);
			}
			double[] rpms = Array.ConvertAll(values.columnAxis.values, v => (double)v);
			double[] pressures = Array.ConvertAll(values.rowAxis.values, v => (double)v);
			double[] breakpoints = tables[0].rowAxis;
			bool written = false;
			for (int b = 0; b < breakpoints.Length; b++)
			{
				double low = b > 0 ? breakpoints[b - 1] : double.NegativeInfinity;
				double high = b < breakpoints.Length - 1 ? breakpoints[b + 1] : double.PositiveInfinity;
				if (!Changed(changed, rpms, low, high))
				{
					continue;
				}
				double[] column = new double[rows];
				for (int i = 0; i < rows; i++)
				{
					double[] row = new double[columns];
					for (int j = 0; j < columns; j++)
					{
						row[j] = values.cells[i, j];
					}
					column[i] = EditorUtilities.Interpolate(rpms, row, breakpoints[b]);
				}
				double[] c = FitQuadratic(pressures, column);
				for (int k = 0; k < 3; k++)
				{
					tables[k].SetValue(this.model.device, b, 0, c[k]);
				}
				written = true;
			}
			return written;
		}

		/// <summary>
		/// True when a changed cell lies in a column strictly between the neighbouring
		/// breakpoints (the columns the breakpoint's coefficients reach).
		/// </summary>
		private static bool Changed(bool[,] changed, double[] rpms, double low, double high)
		{
			for (int j = 0; j < rpms.Length; j++)
			{
				if (rpms[j] <= low || rpms[j] >= high)
				{
					continue;
				}
				for (int i = 0; i < changed.GetLength(0); i++)
				{
					if (changed[i, j])
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// The least-squares quadratic through the points: c0, c1, c2 of c0 + c1 x + c2 x²
		/// (normal equations solved by Cramer's rule).
		/// </summary>
		internal static double[] FitQuadratic(double[] x, double[] y)
		{
			double[] s = new double[5];
			double[] t = new double[3];
			for (int i = 0; i < x.Length; i++)
			{
				double power = 1.0;
				for (int k = 0; k < 5; k++)
				{
					s[k] += power;
					if (k < 3)
					{
						t[k] += power * y[i];
					}
					power *= x[i];
				}
			}
			double[,] a = { { s[0], s[1], s[2] }, { s[1], s[2], s[3] }, { s[2], s[3], s[4] } };
			double det = Determinant(a);
			double[] c = new double[3];
			for (int k = 0; k < 3; k++)
			{
				double[,] m = (double[,])a.Clone();
				for (int r = 0; r < 3; r++)
				{
					m[r, k] = t[r];
				}
				c[k] = Determinant(m) / det;
			}
			return c;
		}

		private static double Determinant(double[,] m)
		{
			return m[0, 0] * (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1]) - m[0, 1] * (m[1, 0] * m[2, 2] - m[1, 2] * m[2, 0]) + m[0, 2] * (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0]);
		}
	}
}
