internal readonly partial struct PressureUnit : IUnitBase<PressureUnit>, INamedResource
{
	/// <summary>
	/// Pascal takes two dqd.annd strings and no numeric arguments.
	/// </summary>
	public static readonly UnitDefinition<PressureUnit> Pascal = new UnitDefinition<PressureUnit>((UnitCode)(byte)90, dqd.annd(586377708), dqd.annd(105036148));

	/// <summary>
	/// Kilopascal and Atmosphere are built from a Code value instead of name strings.
	/// </summary>
	public static readonly UnitDefinition<PressureUnit> Kilopascal = new UnitDefinition<PressureUnit>((UnitCode)(byte)91, (Code)3);

	public static readonly UnitDefinition<PressureUnit> Atmosphere = new UnitDefinition<PressureUnit>((UnitCode)(byte)92, (Code)6);

	/// <summary>
	/// The last four units add a factor and a second integer after their two strings, for example
	/// 3386.389 and 4 here.
	/// </summary>
	public static readonly UnitDefinition<PressureUnit> InchOfMercury = new UnitDefinition<PressureUnit>((UnitCode)(byte)97, dqd.annd(692415350), dqd.annd(251067614), 3386.389, 4);

	public static readonly UnitDefinition<PressureUnit> PoundPerSquareInch = new UnitDefinition<PressureUnit>((UnitCode)(byte)98, dqd.annd(2146872335), dqd.annd(473944013), 6894.757, 4);

	public static readonly UnitDefinition<PressureUnit> Bar = new UnitDefinition<PressureUnit>((UnitCode)(byte)99, dqd.annd(255803539), dqd.annd(210240398), 100000.0, 5);

	public static readonly UnitDefinition<PressureUnit> Torr = new UnitDefinition<PressureUnit>((UnitCode)(byte)100, dqd.annd(59842738), dqd.annd(925613773), 133.322, 3);

	/// <summary>
	/// Returns GetName(), so printing a unit shows its name rather than the struct's type name.
	/// </summary>
	public override string ToString()
	{
		return this.GetName();
	}
}
