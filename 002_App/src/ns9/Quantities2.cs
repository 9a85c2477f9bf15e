using ns11;

namespace ns9
{
	/// <summary>
	/// Area, the effective throttle area's quantity. Base unit: square millimetre.
	/// </summary>
	internal readonly struct Area
	{
		internal static readonly Convention<Area> class878_1 = new Convention<Area>("Square millimetres", "mm²", 1.0, 0.0);

		internal static readonly Convention<Area> class878_2 = new Convention<Area>("Square centimetres", "cm²", 100.0, 0.0);

		internal static readonly Convention<Area> class878_3 = new Convention<Area>("Square inches", "in²", 645.16, 0.0);

		internal static readonly ItemGroup Group = new ItemGroup("Area", class878_1, class878_2, class878_3);
	}
}
