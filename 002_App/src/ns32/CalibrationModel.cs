using System.Collections.Generic;
using ns15;
using ns45;
using ns60;

namespace ns32
{
	/// <summary>
	/// A virtual torque profile: its name (the load it is keyed on: manifold pressure or air
	/// mass, for gasoline or E85, all cylinders or deactivated) and its three coefficient tables
	/// over rpm (one column).
	/// </summary>
	internal sealed class ProfileOption
	{
		internal readonly string name;

		internal readonly int[] tableIds;

		public ProfileOption(string name, int[] tables)
		{
			this.name = name;
			this.tableIds = tables;
		}

		public override string ToString()
		{
			return this.name;
		}
	}

	/// <summary>
	/// The virtual torque model of a tune: torque = c0 + c1 L + c2 L S at a load L (kPa or mg)
	/// and spark advance S (degrees), each coefficient a table over rpm taken between its
	/// breakpoints by straight lines. Offers the profiles the tune has (profiles) and the spark
	/// advances the two tables can be shown at (firstSparkAdvances, secondSparkAdvances).
	/// </summary>
	internal sealed class CalibrationModel
	{
		private static readonly string[] names = { "MAP", "E85 MAP", "DoD MAP", "DoD E85 MAP", "Airmass", "E85 Airmass", "DoD Airmass", "DoD E85 Airmass" };

		internal readonly DataModel dataModel_0;

		internal readonly IList<ProfileOption> profiles = new List<ProfileOption>();

		internal readonly IList<double> firstSparkAdvances = new List<double> { 10.0, 15.0, 20.0, 25.0 };

		internal readonly IList<double> secondSparkAdvances = new List<double> { 30.0, 35.0, 40.0, 45.0 };

		public CalibrationModel(DataModel model)
		{
			this.dataModel_0 = model;
			for (int i = 0; i < names.Length; i++)
			{
				int[] tables = { 2700 + i * 10, 2701 + i * 10, 2702 + i * 10 };
				if (EditorUtilities.HasTable(tables[0], model) && EditorUtilities.HasTable(tables[1], model) && EditorUtilities.HasTable(tables[2], model))
				{
					this.profiles.Add(new ProfileOption(names[i], tables));
				}
			}
		}

		/// <summary>
		/// The torque of the profile at each load (rows) and rpm (columns) at the spark advance.
		/// </summary>
		internal double[,] CalculateTorque(ProfileOption profile, double[] loads, double[] rpms, double spark)
		{
			double[][] c = new double[3][];
			double[] breakpoints = null;
			for (int k = 0; k < 3; k++)
			{
				DataSource table = EditorUtilities.FindTable(this.dataModel_0, profile.tableIds[k]);
				breakpoints = table.rowAxis;
				c[k] = new double[table.rowCount];
				for (int b = 0; b < table.rowCount; b++)
				{
					c[k][b] = table.GetValue(this.dataModel_0.device, b, 0);
				}
			}
			double[,] torque = new double[loads.Length, rpms.Length];
			for (int j = 0; j < rpms.Length; j++)
			{
				double c0 = EditorUtilities.Interpolate(breakpoints, c[0], rpms[j]);
				double c1 = EditorUtilities.Interpolate(breakpoints, c[1], rpms[j]);
				double c2 = EditorUtilities.Interpolate(breakpoints, c[2], rpms[j]);
				for (int i = 0; i < loads.Length; i++)
				{
					torque[i, j] = c0 + c1 * loads[i] + c2 * loads[i] * spark;
				}
			}
			return torque;
		}

		/// <summary>
		/// Refits the profile's coefficients at each rpm breakpoint that an edited column reaches
		/// (strictly between its neighbouring breakpoints): least squares of c0 + c1 L + c2 L S
		/// over every cell of the tables at that rpm (between the columns by straight lines).
		/// tables: the torque [load, rpm] at each spark advance. False when nothing was refitted.
		/// </summary>
		internal bool RefitCoefficients(ProfileOption profile, double[] loads, double[] rpms, double[] sparks, double[][,] tables, bool[][,] changed)
		{
			DataSource[] sources = new DataSource[3];
			for (int k = 0; k < 3; k++)
			{
				sources[k] = EditorUtilities.FindTable(this.dataModel_0, profile.tableIds[k]);
			}
			double[] breakpoints = sources[0].rowAxis;
			bool written = false;
			for (int b = 0; b < breakpoints.Length; b++)
			{
				double low = b > 0 ? breakpoints[b - 1] : double.NegativeInfinity;
				double high = b < breakpoints.Length - 1 ? breakpoints[b + 1] : double.PositiveInfinity;
				bool edited = false;
				for (int t = 0; t < tables.Length; t++)
				{
					for (int j = 0; j < rpms.Length; j++)
					{
						for (int i = 0; i < loads.Length && rpms[j] > low && rpms[j] < high; i++)
						{
							edited |= changed[t][i, j];
						}
					}
				}
				if (!edited)
				{
					continue;
				}
				List<double[]> rows = new List<double[]>();
				List<double> values = new List<double>();
				for (int t = 0; t < tables.Length; t++)
				{
					for (int i = 0; i < loads.Length; i++)
					{
						double[] row = new double[rpms.Length];
						for (int j = 0; j < rpms.Length; j++)
						{
							row[j] = tables[t][i, j];
						}
						rows.Add(new double[] { 1.0, loads[i], loads[i] * sparks[t] });
						values.Add(EditorUtilities.Interpolate(rpms, row, breakpoints[b]));
					}
				}
				double[] c = FitLeastSquares(rows, values);
				for (int k = 0; k < 3; k++)
				{
					sources[k].SetValue(this.dataModel_0.device, b, 0, c[k]);
				}
				written = true;
			}
			return written;
		}

		/// <summary>
		/// The least-squares coefficients of three basis values (normal equations by Cramer's
		/// rule).
		/// </summary>
		internal static double[] FitLeastSquares(IList<double[]> basis, IList<double> values)
		{
			double[,] a = new double[3, 3];
			double[] t = new double[3];
			for (int n = 0; n < basis.Count; n++)
			{
				for (int r = 0; r < 3; r++)
				{
					t[r] += basis[n][r] * values[n];
					for (int s = 0; s < 3; s++)
					{
						a[r, s] += basis[n][r] * basis[n][s];
					}
				}
			}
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

		/// <summary>
		/// True when the profiles can be edited: the tune has at least one.
		/// </summary>
		internal bool HasProfiles()
		{
			return this.profiles.Count != 0;
		}

		/// <summary>
		/// Puts every profile's coefficient tables back as the tune was opened.
		/// </summary>
		internal void RevertProfiles()
		{
			foreach (ProfileOption profile in this.profiles)
			{
				foreach (int id in profile.tableIds)
				{
					EditorUtilities.UndoTableChanges(this.dataModel_0, EditorUtilities.FindTable(this.dataModel_0, id));
				}
			}
		}
	}
}
