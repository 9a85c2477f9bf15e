/*
 * VehicleSpec describes a vehicle type by model year, make, optional cylinder count, optional
 * engine displacements and an optional VIN pattern. Constructors chain from the richest overload
 * down to the base one, and each level validates and stores its own extra argument. The base level
 * derives the width key from the make and year, and the cylinder level adds to it.
 * VehicleCollection.Find reads the stored fields to match specs, and its indexer looks specs up by
 * that width.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text.RegularExpressions;
using App.Validation;
using ns26;
using App.Vehicles;
using Options;
using ns52;
using ns9;

namespace App.Notes;

internal sealed partial class VehicleSpec : VehicleTypeBase
{
	/// <summary>
	/// Base constructor: the list is created first, so every chained overload can add displacements
	/// to it.
	/// </summary>
	internal VehicleSpec(int year, Make make, Category category, byte code1, byte code2, Tag tag)
		: base(category, code1, code2, tag)
	{
		ilist_0 = new Collection<Measurement<EngineType>>();
		if (make == null)
		{
			throw new ArgumentException();
		}
		// The width is make.int_0 plus the year's last two digits, so year 2023 adds 23 and year
		// 1999 adds 99.
		SetWidth(make.int_0 + year % 100);
		int_1 = year;
		class2793_0 = make;
	}

	internal VehicleSpec(int year, Make make, Category category, byte code1, byte code2, int cylinders)
		: this(year, make, category, code1, code2, cylinders, (Tag)null)
	{
	}

	internal VehicleSpec(int year, Make make, Category category, byte code1, byte code2, int cylinders, Tag tag)
		: this(year, make, category, code1, code2, tag)
	{
		// Every overload taking cylinders rejects values of zero or less, so a zero in int_2 never
		// comes from these constructors.
		if (cylinders <= 0)
		{
			throw new ArgumentException();
		}
		int_2 = cylinders;
		// Only counts below ten change the width: 6 cylinders add 600, while 12 cylinders leave
		// the width unchanged.
		if (cylinders < 10)
		{
			SetWidth(GetWidth() + cylinders * 100);
		}
	}

	internal VehicleSpec(int year, Make make, Category category, byte code1, byte code2, int cylinders, double displacement)
		: this(year, make, category, code1, code2, cylinders, displacement, (Tag)null)
	{
	}

	internal VehicleSpec(int year, Make make, Category category, byte code1, byte code2, int cylinders, double displacement, Tag tag)
		: this(year, make, category, code1, code2, cylinders, tag)
	{
		if (displacement <= 0.0)
		{
			throw new ArgumentException();
		}
		// A single displacement becomes one measurement tagged with EngineType.class878_1.
		ilist_0.Add(new Measurement<EngineType>(displacement, EngineType.class878_1));
	}

	internal VehicleSpec(int year, Make make, Category category, byte code1, byte code2, int cylinders, double displacement, string pattern, Tag tag)
		: this(year, make, category, code1, code2, cylinders, displacement, tag)
	{
		if (string.IsNullOrEmpty(pattern))
		{
			throw new ArgumentException();
		}
		// A null or empty pattern is rejected before the regex is compiled.
		regex_0 = new Regex(pattern);
	}

	internal VehicleSpec(int year, Make make, Category category, byte code1, byte code2, int cylinders, IEnumerable<double> displacements)
		: this(year, make, category, code1, code2, cylinders, displacements, (Tag)null)
	{
	}

	internal VehicleSpec(int year, Make make, Category category, byte code1, byte code2, int cylinders, IEnumerable<double> displacements, Tag tag)
		: this(year, make, category, code1, code2, cylinders, tag)
	{
		if (displacements == null)
		{
			throw new ArgumentException();
		}
		using IEnumerator<double> enumerator = displacements.GetEnumerator();
		// Each value must be positive; the first value of zero or less throws, and measurements
		// added before it stay in the list.
		while (enumerator.MoveNext())
		{
			double current = enumerator.Current;
			if (current > 0.0)
			{
				ilist_0.Add(new Measurement<EngineType>(current, EngineType.class878_1));
				continue;
			}
			throw new ArgumentException();
		}
	}

	internal VehicleSpec(int year, Make make, Category category, byte code1, byte code2, int cylinders, IEnumerable<double> displacements, string pattern)
		: this(year, make, category, code1, code2, cylinders, displacements, pattern, (Tag)null)
	{
	}

	internal VehicleSpec(int year, Make make, Category category, byte code1, byte code2, int cylinders, IEnumerable<double> displacements, string pattern, Tag tag)
		: this(year, make, category, code1, code2, cylinders, displacements, tag)
	{
		if (string.IsNullOrEmpty(pattern))
		{
			throw new ArgumentException();
		}
		regex_0 = new Regex(pattern);
	}

	/// <summary>
	/// A null or empty format becomes "G" and a null provider becomes the current culture.
	/// </summary>
	public override string ToString3(string format, IFormatProvider formatProvider)
	{
		if (string.IsNullOrEmpty(format))
		{
			format = "G";
		}
		if (formatProvider == null)
		{
			formatProvider = CultureInfo.CurrentCulture;
		}
		// "T" returns the fixed title, "D" returns the details, and any other format returns both.
		if (!(format == "T"))
		{
			if (!(format == "D"))
			{
				// For example, year 2020 with 4 cylinders and displacement 2 gives "Year Model:
				// 2020 <make> (4 cyl) 2.0".
				return string.Format("{0}: {1}", ToString3("T", formatProvider), ToString3("D", formatProvider));
			}
			string text = int_1 + " " + class2793_0;
			if (int_2 > 0)
			{
				text = text + " (" + int_2 + " cyl)";
			}
			foreach (Measurement<EngineType> item in ilist_0)
			{
				text = text + " " + item.imethod_0().ToString("N1");
			}
			return text;
		}
		return "Year Model";
	}
}
