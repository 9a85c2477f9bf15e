internal readonly partial struct MeasureUnit2 : IUnitBase<MeasureUnit2>, INamedResource
{
    /// <summary>
    /// Unit codes 1 to 5 follow declaration order; Tier2 to Tier4 pass a literal Code value where
    /// Tier1 uses a second aisp lookup.
    /// </summary>
    public static readonly UnitDefinition<MeasureUnit2> Tier1 = new UnitDefinition<MeasureUnit2>((UnitCode)(byte)1, UnitFactory2.aisp(1189638306), UnitFactory2.aisp(47287939));
    public static readonly UnitDefinition<MeasureUnit2> Tier2 = new UnitDefinition<MeasureUnit2>((UnitCode)(byte)2, UnitFactory2.aisp(345436269), (Code)3);
    public static readonly UnitDefinition<MeasureUnit2> Tier3 = new UnitDefinition<MeasureUnit2>((UnitCode)(byte)3, UnitFactory2.aisp(1782119919), (Code)(-2));
    public static readonly UnitDefinition<MeasureUnit2> Tier4 = new UnitDefinition<MeasureUnit2>((UnitCode)(byte)4, UnitFactory2.aisp(1527190869), (Code)(-3));
    /// <summary>
    /// Only Gravity passes two extra numbers; 9.80665 is the standard gravity value in metres per
    /// second squared.
    /// </summary>
    public static readonly UnitDefinition<MeasureUnit2> Gravity = new UnitDefinition<MeasureUnit2>((UnitCode)(byte)5, UnitFactory2.aisp(1372479439), UnitFactory2.aisp(1776389524), 9.80665, 0);

    /// <summary>
    /// Returns whatever GetName yields, unchanged.
    /// </summary>
    public override string ToString()
    {
        string text = this.GetName();
        return text;
    }
}
