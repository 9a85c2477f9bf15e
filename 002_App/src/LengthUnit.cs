internal readonly partial struct LengthUnit : IUnitBase<LengthUnit>, INamedResource
{
    /// <summary>
    /// Base definition with code 190 and two strings; unlike the converted units below, it takes no
    /// numeric factor.
    /// </summary>
    public static readonly UnitDefinition<LengthUnit> Base = new UnitDefinition<LengthUnit>((UnitCode)(byte)190, StringLookup4.cktc(274624281), StringLookup4.cktc(1518411064));

    /// <summary>
    /// Scalar entries pass a Code value instead of strings; their unit codes 191, 192 and 194 are
    /// cast through byte, so codes must stay within 0 to 255.
    /// </summary>
    public static readonly UnitDefinition<LengthUnit> ScalarThree = new UnitDefinition<LengthUnit>((UnitCode)(byte)191, (Code)3);
    public static readonly UnitDefinition<LengthUnit> ScalarMinusTwo = new UnitDefinition<LengthUnit>((UnitCode)(byte)192, (Code)(-2));
    public static readonly UnitDefinition<LengthUnit> ScalarMinusThree = new UnitDefinition<LengthUnit>((UnitCode)(byte)194, (Code)(-3));
    /// <summary>
    /// The factors agree with each other: Foot is 12 times Inch and Mile is 5280 times Foot, within
    /// double rounding, and each converted unit passes a trailing 0.
    /// </summary>
    public static readonly UnitDefinition<LengthUnit> Inch = new UnitDefinition<LengthUnit>((UnitCode)(byte)199, StringLookup4.cktc(1766396370), StringLookup4.cktc(1824821640), 0.0254, 0);
    public static readonly UnitDefinition<LengthUnit> Foot = new UnitDefinition<LengthUnit>((UnitCode)(byte)200, StringLookup4.cktc(850515237), StringLookup4.cktc(596691616), 0.30479999999999996, 0);
    public static readonly UnitDefinition<LengthUnit> Mile = new UnitDefinition<LengthUnit>((UnitCode)(byte)202, StringLookup4.cktc(579780943), StringLookup4.cktc(1577124257), 1609.3439999999998, 0);
    public static readonly UnitDefinition<LengthUnit> NauticalMile = new UnitDefinition<LengthUnit>((UnitCode)(byte)203, StringLookup4.cktc(204711191), StringLookup4.cktc(1882566990), 1852d, 0);

    public override string ToString()
    {
        string result = this.GetName();
        return result;
    }
}
