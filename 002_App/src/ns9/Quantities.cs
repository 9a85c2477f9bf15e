using ns11;

namespace ns9
{
	/// <summary>
	/// Pressure (the callers' name for it). The speed density screen states its default
	/// barometric pressure, 29.91, in InchesOfMercury (inches of mercury) and its defaults of 5 or 15
	/// in InchesOfMercury or Kilopascals (kilopascals); the unit converter pairs Psi (psi) with
	/// Kilopascals. Base unit: kilopascal.
	/// </summary>
	internal readonly struct Frequency
	{
		internal static readonly Convention<Frequency> Kilopascals = new Convention<Frequency>("Kilopascals", "kPa", 1.0, 0.0);

		internal static readonly Convention<Frequency> InchesOfMercury = new Convention<Frequency>("Inches of mercury", "inHg", 3.386389, 0.0);

		internal static readonly Convention<Frequency> Psi = new Convention<Frequency>("Pounds per square inch", "psi", 6.894757293168, 0.0);

		internal static readonly ItemGroup Group = new ItemGroup("Pressure", Kilopascals, InchesOfMercury, Psi);
	}

	/// <summary>
	/// Engine displacement: vehicle specs give it in Litres (litres, e.g. 5.7), the unit
	/// converter pairs that with CubicInches (cubic inches). Base unit: litre.
	/// </summary>
	internal readonly struct EngineType
	{
		internal static readonly Convention<EngineType> Litres = new Convention<EngineType>("Litres", "L", 1.0, 0.0);

		internal static readonly Convention<EngineType> CubicInches = new Convention<EngineType>("Cubic inches", "ci", 0.016387064, 0.0);

		internal static readonly ItemGroup Group = new ItemGroup("Displacement", Litres, CubicInches);
	}
}
