internal readonly partial struct ToleranceLevel : IUnitBase<ToleranceLevel>, INamedResource {
    /// <summary>
    /// Unit code 155 uses the shorter constructor with an empty second string. Codes 156 and 157
    /// also pass a number pair: 0.01 with -2, and 0.000001 with -4.
    /// </summary>
    public static readonly UnitDefinition<ToleranceLevel> DefaultTolerance = new UnitDefinition<ToleranceLevel>((UnitCode)(byte)155, StringSource2.Get(2051798655), string.Empty);
    public static readonly UnitDefinition<ToleranceLevel> StandardTolerance = new UnitDefinition<ToleranceLevel>((UnitCode)(byte)156, StringSource2.Get(2037901948), StringSource2.Get(1282693372), 0.01, -2);
    public static readonly UnitDefinition<ToleranceLevel> FineTolerance = new UnitDefinition<ToleranceLevel>((UnitCode)(byte)157, StringSource2.Get(206937975), StringSource2.Get(1072183868), 0.000001, -4);
    public override string ToString() {
        // The text form is the unit's name as returned by GetName.
        string text = this.GetName();
        return text;
    }
}
