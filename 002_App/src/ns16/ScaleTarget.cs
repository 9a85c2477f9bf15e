using System;
using System.Collections.Generic;
using System.Globalization;
using ns15;
using ns45;
using ns60;

namespace ns16
{
	/// <summary>
	/// The injector values a scale works from: the injector flow (injectorFlow, lb/h at the rated
	/// pressure), its rated fuel pressure (ratedPressure, kPa), the fuel pressure it runs at
	/// (fuelPressure, kPa), and whether that pressure is held against the manifold pressure
	/// (boostReferenced, boost referenced).
	/// </summary>
	internal struct ScaleParameters
	{
		internal double injectorFlow;

		internal double ratedPressure;

		internal double fuelPressure;

		internal bool boostReferenced;
	}

	/// <summary>
	/// Which injector values a controller kind has: the engine controller all four, other kinds
	/// none (they scale by a multiplier only).
	/// </summary>
	internal static class ScaleRules
	{
		internal static bool HasInjectorFlow(ItemKind kind)
		{
			return kind == ItemKind.const_39;
		}

		internal static bool HasRatedPressure(ItemKind kind)
		{
			return kind == ItemKind.const_39;
		}

		internal static bool HasFuelPressure(ItemKind kind)
		{
			return kind == ItemKind.const_39;
		}

		internal static bool HasBoostReference(ItemKind kind)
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
		internal const int InjectorFlowId = 2600;

		internal const int RatedPressureId = 2601;

		internal const int FuelPressureId = 2602;

		internal const int BoostReferencedId = 2603;

		internal const int InjectorFlowTableId = 2610;

		internal const int BaseFuelTableId = 2620;

		/// <summary>
		/// The allowed injector flow (lb/h) and fuel pressures (kPa).
		/// </summary>
		internal static readonly double[] limits = { 10.0, 1000.0, 100.0, 1000.0 };

		private readonly DataModel model;

		public Class43(DataModel model)
		{
			this.model = model;
		}

		internal ItemKind GetControllerKind()
		{
			return this.model.enum23_0;
		}

		/// <summary>
		/// True when only the multiplier can be used: the controller kind has no injector values
		/// or the tune lacks one of their items.
		/// </summary>
		internal virtual bool UsesMultiplierOnly()
		{
			return !ScaleRules.HasInjectorFlow(this.GetControllerKind()) || EditorUtilities.FindTable(this.model, InjectorFlowId) == null || EditorUtilities.FindTable(this.model, RatedPressureId) == null || EditorUtilities.FindTable(this.model, FuelPressureId) == null || EditorUtilities.FindTable(this.model, BoostReferencedId) == null;
		}

		/// <summary>
		/// Scales the chosen sections by the multiplier the new values give, then stores the new
		/// values.
		/// </summary>
		internal virtual void ApplyParameters(ScaleParameters parameters, bool map, bool calibration)
		{
			double multiplier = this.GetFlowMultiplier(parameters);
			if (calibration)
			{
				this.Scale(InjectorFlowTableId, multiplier);
			}
			if (map)
			{
				this.Scale(BaseFuelTableId, 1.0 / multiplier);
			}
			this.Write(InjectorFlowId, parameters.injectorFlow);
			this.Write(RatedPressureId, parameters.ratedPressure);
			this.Write(FuelPressureId, parameters.fuelPressure);
			this.Write(BoostReferencedId, parameters.boostReferenced ? 1.0 : 0.0);
		}

		internal virtual ScaleParameters ReadParameters()
		{
			ScaleParameters parameters = new ScaleParameters();
			parameters.injectorFlow = this.Read(InjectorFlowId);
			parameters.ratedPressure = this.Read(RatedPressureId);
			parameters.fuelPressure = this.Read(FuelPressureId);
			parameters.boostReferenced = this.Read(BoostReferencedId) != 0.0;
			return parameters;
		}

		/// <summary>
		/// The faults of the values, one a line ("" when none): each must be a number within its
		/// allowed range.
		/// </summary>
		internal virtual string GetParameterFaults(ScaleParameters parameters)
		{
			List<string> faults = new List<string>();
			Check(faults, "Injector flow", parameters.injectorFlow, limits[0], limits[1]);
			Check(faults, "Rated fuel pressure", parameters.ratedPressure, limits[2], limits[3]);
			Check(faults, "Fuel pressure", parameters.fuelPressure, limits[2], limits[3]);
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
		internal virtual double GetFlowMultiplier(ScaleParameters parameters)
		{
			ScaleParameters stored = this.ReadParameters();
			return GetEffectiveFlow(parameters) / GetEffectiveFlow(stored);
		}

		/// <summary>
		/// The effective injector flow: flow times the square root of run over rated pressure.
		/// </summary>
		internal static double GetEffectiveFlow(ScaleParameters parameters)
		{
			return parameters.injectorFlow * Math.Sqrt(parameters.fuelPressure / parameters.ratedPressure);
		}

		/// <summary>
		/// Scales the calibration section by the multiplier.
		/// </summary>
		internal void ScaleCalibration(double multiplier)
		{
			this.Scale(InjectorFlowTableId, multiplier);
		}

		private void Scale(int id, double multiplier)
		{
			DataSource table = EditorUtilities.FindTable(this.model, id);
			if (table == null)
			{
				return;
			}
			double[,] values = EditorUtilities.ReadTableValues(this.model, table);
			for (int i = 0; i < table.rowCount; i++)
			{
				for (int j = 0; j < table.columnCount; j++)
				{
					values[i, j] *= multiplier;
				}
			}
			EditorUtilities.WriteTableValues(this.model, table, values);
		}

		private double Read(int id)
		{
			return EditorUtilities.FindTable(this.model, id).GetValue(this.model.device, 0, 0);
		}

		private void Write(int id, double value)
		{
			EditorUtilities.FindTable(this.model, id).SetValue(this.model.device, 0, 0, value);
		}
	}
}
