using ns11;
using ns9;

namespace ns63
{
	/// <summary>
	/// Temperature, the unit converter's three-way row (Celsius, Fahrenheit, Kelvin).
	/// Base unit: degree Celsius.
	/// </summary>
	internal readonly struct Struct142
	{
		internal static readonly Convention<Struct142> Celsius = new Convention<Struct142>("Degrees Celsius", "°C", 1.0, 0.0);

		internal static readonly Convention<Struct142> Fahrenheit = new Convention<Struct142>("Degrees Fahrenheit", "°F", 5.0 / 9.0, -160.0 / 9.0);

		internal static readonly Convention<Struct142> Kelvin = new Convention<Struct142>("Kelvin", "K", 1.0, -273.15);

		internal static readonly ItemGroup Group = new ItemGroup("Temperature", Celsius, Fahrenheit, Kelvin);
	}

	/// <summary>
	/// Torque, a two-unit row of the unit converter. Base unit: newton metre.
	/// </summary>
	internal readonly struct Struct147
	{
		internal static readonly Convention<Struct147> NewtonMetres = new Convention<Struct147>("Newton metres", "N·m", 1.0, 0.0);

		internal static readonly Convention<Struct147> PoundFeet = new Convention<Struct147>("Pound-feet", "lb·ft", 1.3558179483314, 0.0);

		internal static readonly ItemGroup Group = new ItemGroup("Torque", NewtonMetres, PoundFeet);
	}

	/// <summary>
	/// Mass flow, a two-unit row of the unit converter. Base unit: gram per second.
	/// </summary>
	internal readonly struct Struct148
	{
		internal static readonly Convention<Struct148> GramsPerSecond = new Convention<Struct148>("Grams per second", "g/s", 1.0, 0.0);

		internal static readonly Convention<Struct148> PoundsPerHour = new Convention<Struct148>("Pounds per hour", "lb/h", 453.59237 / 3600.0, 0.0);

		internal static readonly ItemGroup Group = new ItemGroup("Mass flow", GramsPerSecond, PoundsPerHour);
	}
}
