using System.Collections.Generic;
using ns15;
using ns60;

namespace ns9
{
	/// <summary>
	/// The engine configurations whose virtual VE the tune holds: a configuration is there when
	/// the model has its three coefficient tables.
	/// </summary>
	internal sealed class Class34
	{
		/// <summary>
		/// The coefficient tables of each configuration (by ConfigurationKind): VE = c0 + c1 p +
		/// c2 p², p the manifold pressure in kPa, each c a table over rpm (one column).
		/// </summary>
		internal static readonly int[][] coefficientTableIds = new int[][]
		{
			new int[] { 2400, 2401, 2402 },
			new int[] { 2410, 2411, 2412 }
		};

		internal readonly IList<ConfigurationKind> configurations = new List<ConfigurationKind>();

		public Class34(DataModel model)
		{
			for (int kind = 0; kind < coefficientTableIds.Length; kind++)
			{
				if (EditorUtilities.HasTable(coefficientTableIds[kind][0], model) && EditorUtilities.HasTable(coefficientTableIds[kind][1], model) && EditorUtilities.HasTable(coefficientTableIds[kind][2], model))
				{
					this.configurations.Add((ConfigurationKind)kind);
				}
			}
		}
	}

	/// <summary>
	/// An engine configuration with its own virtual VE: const_0 all cylinders, const_1 with
	/// cylinders deactivated.
	/// </summary>
	internal enum ConfigurationKind
	{
		const_0,
		const_1
	}

	/// <summary>
	/// A configuration's name as the window lists it, and back.
	/// </summary>
	internal static class ConfigurationNameFormatter
	{
		private static readonly string[] names = { "All cylinders", "Cylinders deactivated" };

		internal static string GetName(ConfigurationKind kind)
		{
			return names[(int)kind];
		}

		internal static ConfigurationKind Parse(string name)
		{
			return (ConfigurationKind)System.Array.IndexOf(names, name);
		}
	}
}
