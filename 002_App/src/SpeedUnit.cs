internal readonly partial struct SpeedUnit : IUnitBase<SpeedUnit>, INamedResource
{
    /// <summary>
    /// Meters per second is the only unit built without a factor or trailing sign argument.
    /// </summary>
    public static readonly UnitDefinition<SpeedUnit> MetersPerSecond = new(UnitCode.MetersPerSecond, LookupHelper.GetText(1042379160), LookupHelper.GetText(429189601));

    /// <summary>
    /// The factor 0.2777777777777778 equals 1/3.6.
    /// </summary>
    public static readonly UnitDefinition<SpeedUnit> KilometersPerHour = new(UnitCode.KilometersPerHour, LookupHelper.GetText(2123806269), LookupHelper.GetText(856489954), 0.2777777777777778, -1);

    public static readonly UnitDefinition<SpeedUnit> MilesPerHour = new(UnitCode.MilesPerHour, LookupHelper.GetText(1610648006), LookupHelper.GetText(1613173369), 0.44703999999999994, -1);

    /// <summary>
    /// Knots is the only unit whose trailing argument is 1 rather than -1.
    /// </summary>
    public static readonly UnitDefinition<SpeedUnit> Knots = new(UnitCode.Knots, LookupHelper.GetText(724691669), LookupHelper.GetText(958205141), 0.5144446911999999, 1);

    /// <summary>
    /// Returns the name from GetName rather than a number or a code.
    /// </summary>
    public override string ToString()
    {
        string s = this.GetName();
        return s;
    }
}
