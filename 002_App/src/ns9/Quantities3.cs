using ns11;

namespace ns9
{
	/// <summary>
	/// A share (the callers' name for it): Fraction a plain fraction, Percent percent. Base
	/// unit: fraction.
	/// </summary>
	internal readonly struct Percentage
	{
		internal static readonly Convention<Percentage> Fraction = new Convention<Percentage>("Fraction", "", 1.0, 0.0);

		internal static readonly Convention<Percentage> Percent = new Convention<Percentage>("Percent", "%", 0.01, 0.0);
	}

	/// <summary>
	/// The speed density screen's engine displacement (the callers' name for it), entered in
	/// Litres (litres) as the tune stores it. Base unit: litre.
	/// </summary>
	internal readonly struct Duration
	{
		internal static readonly Convention<Duration> Litres = new Convention<Duration>("Litres", "L", 1.0, 0.0);
	}
}
