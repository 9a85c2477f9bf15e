/*
 * Defines the fixed set of byte-size units as static UnitDefinition values. Each unit has a code,
 * two localized strings, a factor and an exponent-like number. Decimal units scale by powers of
 * 1000 and binary units by powers of 1024.
 */
using System;
using System.Diagnostics.CodeAnalysis;

internal readonly partial struct ByteSizeUnit : IUnitBase<ByteSizeUnit>, INamedResource
{
	/// <summary>
	/// Byte passes no factor or exponent and takes the constructor's defaults.
	/// </summary>
	public static readonly UnitDefinition<ByteSizeUnit> Byte = new UnitDefinition<ByteSizeUnit>(UnitCode.Byte, UnitStrings.Get(503983015), UnitStrings.Get(425177013));

	/// <summary>
	/// Bit uses a factor of 0.125, that is one eighth, with -1 as its last argument.
	/// </summary>
	public static readonly UnitDefinition<ByteSizeUnit> Bit = new UnitDefinition<ByteSizeUnit>(UnitCode.Bit, UnitStrings.Get(13537545), UnitStrings.Get(1563758998), 0.125, -1);

	/// <summary>
	/// Kilobyte through Terabyte use factors of 1000, 1000², 1000³ and 1000⁴, with 3, 6, 9 and 12
	/// as their last argument.
	/// </summary>
	public static readonly UnitDefinition<ByteSizeUnit> Kilobyte = new UnitDefinition<ByteSizeUnit>(UnitCode.Kilobyte, UnitStrings.Get(1196753423), UnitStrings.Get(384212401), 1000.0, 3);

	public static readonly UnitDefinition<ByteSizeUnit> Megabyte = new UnitDefinition<ByteSizeUnit>(UnitCode.Megabyte, UnitStrings.Get(521411543), UnitStrings.Get(1240106551), 1000000.0, 6);

	public static readonly UnitDefinition<ByteSizeUnit> Gigabyte = new UnitDefinition<ByteSizeUnit>(UnitCode.Gigabyte, UnitStrings.Get(2100947548), UnitStrings.Get(489125456), 1000000000.0, 9);

	public static readonly UnitDefinition<ByteSizeUnit> Terabyte = new UnitDefinition<ByteSizeUnit>(UnitCode.Terabyte, UnitStrings.Get(1248094153), UnitStrings.Get(78806810), 1000000000000.0, 12);

	/// <summary>
	/// The binary units use factors of 1024, 1024², 1024³ and 1024⁴, so Mebibyte is 1048576. Their
	/// last arguments, 3 to 12, match those of the decimal units.
	/// </summary>
	public static readonly UnitDefinition<ByteSizeUnit> Kibibyte = new UnitDefinition<ByteSizeUnit>(UnitCode.Kibibyte, UnitStrings.Get(644320563), UnitStrings.Get(1141648370), 1024.0, 3);

	public static readonly UnitDefinition<ByteSizeUnit> Mebibyte = new UnitDefinition<ByteSizeUnit>(UnitCode.Mebibyte, UnitStrings.Get(1561982069), UnitStrings.Get(1975043848), 1048576.0, 6);

	public static readonly UnitDefinition<ByteSizeUnit> Gibibyte = new UnitDefinition<ByteSizeUnit>(UnitCode.Gibibyte, UnitStrings.Get(1221177236), UnitStrings.Get(1644382286), 1073741824.0, 9);

	public static readonly UnitDefinition<ByteSizeUnit> Tebibyte = new UnitDefinition<ByteSizeUnit>(UnitCode.Tebibyte, UnitStrings.Get(1323366475), UnitStrings.Get(1217697266), 1099511627776.0, 12);

	public override string ToString()
	{
		// The text comes from GetName.
		string text = this.GetName();
		return text;
	}
}
