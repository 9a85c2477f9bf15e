using System;
using System.Collections.Generic;
using System.Globalization;
using ns15;
using ns45;
using ns60;

namespace ns16
{
	/// <summary>
	/// The injector values a scale works from: the injector flow (double_0, lb/h at the rated
	/// pressure), its rated fuel pressure (double_1, kPa), the fuel pressure it runs at
	/// (double_2, kPa), and whether that pressure is held against the manifold pressure
	/// (bool_0, boost referenced).
	/// </summary>
	internal struct ScaleParameters
	{
		internal double double_0;

		internal double double_1;

		internal double double_2;

		internal bool bool_0;
	}

	/// <summary>
	/// Which injector values a controller kind has: the engine controller all four, other kinds
	/// none (they scale by a multiplier only).
	/// </summary>
	internal static class ScaleRules
	{
		internal static bool smethod_0(ItemKind kind)
		{
			return kind == ItemKind.const_39;
		}

		internal static bool smethod_1(ItemKind kind)
		{
			return kind == ItemKind.const_39;
		}

		internal static bool smethod_2(ItemKind kind)
		{
			return kind == ItemKind.const_39;
		}

		internal static bool smethod_3(ItemKind kind)
		{
			return kind == ItemKind.const_39;
		}
	}

	/// <summary>
	/// The scale target of a tune: its first master controller. The calibration section is the
	/// injector flow table (scaled by the multiplier), the map section the base fuel pulse table
	/// (scaled by its inverse, so the same fuel is delivered); the injector values are single
	/// value items. A new set of injector values gives the multiplier new effective flow over old,
	/// the effective flow being the flow times the square root of run over rated pressure.
	/// </summary>
	internal class Class43
	{
		internal const int int_0 = 2600;

		internal const int int_1 = 2601;

		internal const int int_2 = 2602;

		internal const int int_3 = 2603;

		internal const int int_4 = 2610;

		internal const int int_5 = 2620;

		/// <summary>
		/// The allowed injector flow (lb/h) and fuel pressures (kPa).
		/// </summary>
		internal static readonly double[] double_0 = { 10.0, 1000.0, 100.0, 1000.0 };

		private readonly DataModel model;

		public Class43(DataModel model)
		{
			this.model = model;
		}

		internal ItemKind method_0()
		{
			return this.model.enum23_0;
		}

		/// <summary>
		/// True when only the multiplier can be used: the controller kind has no injector values
		/// or the tune lacks one of their items.
		/// </summary>
		internal virtual bool vmethod_0()
		{
			return !ScaleRules.smethod_0(this.method_0()) || EditorUtilities.FindTable(this.model, int_0) == null || EditorUtilities.FindTable(this.model, int_1) == null || EditorUtilities.FindTable(this.model, int_2) == null || EditorUtilities.FindTable(this.model, int_3) == null;
		}

		/// <summary>
		/// Scales the chosen sections by the multiplier the new values give, then stores the new
		/// values.
		/// </summary>
		internal virtual void vmethod_1(ScaleParameters parameters, bool map, bool calibration)
		{
			double multiplier = this.vmethod_4(parameters);
			if (calibration)
			{
				this.Scale(int_4, multiplier);
			}
			if (map)
			{
				this.Scale(int_5, 1.0 / multiplier);
			}
			this.Write(int_0, parameters.double_0);
			this.Write(int_1, parameters.double_1);
			this.Write(int_2, parameters.double_2);
			this.Write(int_3, parameters.bool_0 ? 1.0 : 0.0);
		}

		internal virtual ScaleParameters vmethod_2()
		{
			ScaleParameters parameters = new ScaleParameters();
			parameters.double_0 = this.Read(int_0);
			parameters.double_1 = this.Read(int_1);
			parameters.double_2 = this.Read(int_2);
			parameters.bool_0 = this.Read(int_3) != 0.0;
			return parameters;
		}

		/// <summary>
		/// The faults of the values, one a line ("" when none): each must be a number within its
		/// allowed range.
		/// </summary>
		internal virtual string vmethod_3(ScaleParameters parameters)
		{
			List<string> faults = new List<string>();
			Check(faults, "Injector flow", parameters.double_0, double_0[0], double_0[1]);
			Check(faults, "Rated fuel pressure", parameters.double_1, double_0[2], double_0[3]);
			Check(faults, "Fuel pressure", parameters.double_2, double_0[2], double_0[3]);
			return string.Join(Environment.NewLine, faults);
		}

		private static void Check(List<string> faults, string name, double value, double low, double high)
		{
			if (double.IsNaN(value) || value < low || value > high)
			{
				faults.Add(string.Format(CultureInfo.CurrentCulture, "{0} must be between {1} and {2}.", name, low, high));
			}
		}

		/// <summary>
		/// The new effective injector flow over the tune's.
		/// </summary>
		internal virtual double vmethod_4(ScaleParameters parameters)
		{
			ScaleParameters stored = this.vmethod_2();
			return smethod_0(parameters) / smethod_0(stored);
		}

		/// <summary>
		/// The effective injector flow: flow times the square root of run over rated pressure.
		/// </summary>
		internal static double smethod_0(ScaleParameters parameters)
		{
			return parameters.double_0 * Math.Sqrt(parameters.double_2 / parameters.double_1);
		}

		/// <summary>
		/// Scales the calibration section by the multiplier.
		/// </summary>
		internal void method_3(double multiplier)
		{
			this.Scale(int_4, multiplier);
		}

		private void Scale(int id, double multiplier)
		{
			DataSource table = EditorUtilities.FindTable(this.model, id);
			if (table == null)
			{
				return;
			}
			double[,] values = EditorUtilities.ReadTableValues(this.model, table);
			for (int i = 0; i < table.int_1; i++)
			{
				for (int j = 0; j < table.int_2; j++)
				{
					values[i, j] *= multiplier;
				}
			}
			EditorUtilities.WriteTableValues(this.model, table, values);
		}

		private double Read(int id)
		{
			return EditorUtilities.FindTable(this.model, id).method_0(this.model.device, 0, 0);
		}

		private void Write(int id, double value)
		{
			EditorUtilities.FindTable(this.model, id).method_1(this.model.device, 0, 0, value);
		}
	}
}
