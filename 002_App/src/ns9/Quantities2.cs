using ns11;

namespace ns9
{
	/// <summary>
	/// Area, the effective throttle area's quantity. Base unit: square millimetre.
	/// </summary>
	internal readonly struct Area
	{
		internal static readonly Convention<Area> SquareMillimetres = new Convention<Area>("Square millimetres", "mm²", 1.0, 0.0);

		internal static readonly Convention<Area> SquareCentimetres = new Convention<Area>("Square centimetres", "cm²", 100.0, 0.0);

		internal static readonly Convention<Area> SquareInches = new Convention<Area>("Square inches", "in²", 645.16, 0.0);

		internal static readonly ItemGroup Group = new ItemGroup("Area", SquareMillimetres, SquareCentimetres, SquareInches);
	}
}
