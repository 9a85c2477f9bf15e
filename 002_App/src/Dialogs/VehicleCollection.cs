/*
 * VehicleCollection enumerates vehicle types and finds one either by its width key or by search
 * criteria. Find tries a VIN regex match against VinVehicleType entries first, then matches
 * VehicleSpec entries field by field. In both lookups the first match in enumeration order wins.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using App.Validation;
using ns26;
using App.Vehicles;
using App.Notes;
using Matching;
using ns9;

namespace Dialogs;

internal sealed partial class VehicleCollection : IEnumerable<VehicleTypeBase>, IEnumerable
{
    IEnumerator<VehicleTypeBase> IEnumerable<VehicleTypeBase>.GetEnumerator()
	{
		return collection_0.GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return ((IEnumerable<VehicleTypeBase>)this).GetEnumerator();
	}

	public VehicleTypeBase Find(int year, string makeName, string makeAlias, int cylinders = 0, IEngineSource<EngineType> engine = null, string vin = null)
	{
		// Any VinVehicleType whose pattern matches the VIN wins before any field matching.
		if (!string.IsNullOrEmpty(vin))
		{
			using IEnumerator<VehicleTypeBase> enumerator = ((IEnumerable<VehicleTypeBase>)this).GetEnumerator();
			while (enumerator.MoveNext())
			{
				VinVehicleType obj = enumerator.Current as VinVehicleType;
				if (obj != null && obj.regex_0.IsMatch(vin))
				{
					return obj;
				}
			}
		}
		// When no criterion is given, the spec pass is skipped and null is returned.
		if (year != 0 || !string.IsNullOrEmpty(makeName) || !string.IsNullOrEmpty(makeAlias) || cylinders != 0 || (engine != null && engine.imethod_0() > 0.0))
		{
			using IEnumerator<VehicleTypeBase> enumerator2 = ((IEnumerable<VehicleTypeBase>)this).GetEnumerator();
			while (enumerator2.MoveNext())
			{
				VehicleSpec spec = enumerator2.Current as VehicleSpec;
				// Spec fields that are zero, empty or null act as wildcards. Set fields must
				// agree: a spec with displacements needs an engine matching one of them, and a
				// spec with a pattern needs a matching VIN.
				if (spec != null && (spec.int_1 == 0 || year == spec.int_1) && EditorUtilities.smethod_240(spec.class2793_0, makeName, makeAlias) && (spec.int_2 == 0 || cylinders == spec.int_2) && (spec.ilist_0.Count <= 0 || (engine != null && spec.ilist_0.Any((Measurement<EngineType> x) => x.__ncd0b94a8d941412b365dc73e(engine)))) && (spec.regex_0 == null || (!string.IsNullOrEmpty(vin) && spec.regex_0.IsMatch(vin))))
				{
					return spec;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the first item whose GetWidth equals the argument, or null if none does.
	/// </summary>
	public VehicleTypeBase this[int width]
	{
		get
		{
			using (IEnumerator<VehicleTypeBase> enumerator = ((IEnumerable<VehicleTypeBase>)this).GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					VehicleTypeBase item = enumerator.Current;
					if (item.GetWidth() == width)
					{
						return item;
					}
				}
			}
			return null;
		}
	}
}
