/*
 * A vehicle type that carries a name, a compiled regular expression and a width, and formats
 * itself through ToString2.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using App.Vehicles;
using ns26;
using Options;

namespace App.Validation
{
	internal sealed partial class VinVehicleType : VehicleTypeBase
	{
		public VinVehicleType(string name, Category category, byte id, byte subId, string pattern, int width) : this(name, category, id, subId, pattern, width, null)
		{
		}

		/// <summary>
		/// The base constructor's checks run first. A null or empty name or pattern, or a width of
		/// exactly 0, then throws ArgumentException, and an invalid pattern throws from the Regex
		/// constructor. Negative widths pass.
		/// </summary>
		public VinVehicleType(string name, Category category, byte id, byte subId, string pattern, int width, Tag tag) : base(category, id, subId, tag)
		{
			bool flag = string.IsNullOrEmpty(name) || string.IsNullOrEmpty(pattern) || width == 0;
			if (flag)
			{
				throw new ArgumentException();
			}
			this.string_0 = name;
			this.regex_0 = new Regex(pattern);
			this.SetWidth(width);
		}

		/// <summary>
		/// An empty format means "G". "T" gives the fixed title, "D" gives the name, and any other
		/// format gives both: a name "Truck" yields "Vehicle Type By VIN: Truck".
		/// </summary>
		public override string ToString2(string format, IFormatProvider formatProvider)
		{
			bool flag = string.IsNullOrEmpty(format);
			if (flag)
			{
				format = "G";
			}
			bool flag2 = formatProvider == null;
			if (flag2)
			{
				formatProvider = CultureInfo.CurrentCulture;
			}
			string a = format;
			bool flag3 = a == "T";
			string result;
			if (flag3)
			{
				result = "Vehicle Type By VIN";
			}
			else
			{
				bool flag4 = a == "D";
				if (flag4)
				{
					result = this.string_0;
				}
				else
				{
					result = string.Format("{0}: {1}", this.ToString2("T", formatProvider), this.ToString2("D", formatProvider));
				}
			}
			return result;
		}
	}
}
