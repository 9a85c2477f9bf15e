readonly partial struct ParameterSet4 : IUnitBase<ParameterSet4>, INamedResource
{
    /// <summary>
    /// Declares four unit definitions for this struct, each with a unit code and two looked-up
    /// strings; three of them also pass a factor and a zero offset, while BaseSet passes neither.
    /// </summary>
    public static readonly UnitDefinition<ParameterSet4> BaseSet = new UnitDefinition<ParameterSet4>((UnitCode)60, bdg.adhn(912082867), bdg.adhn(1919800294));
    public static readonly UnitDefinition<ParameterSet4> ImperialSet = new UnitDefinition<ParameterSet4>((UnitCode)64, bdg.adhn(1971673819), bdg.adhn(800025384), 16.018463374, 0);
    public static readonly UnitDefinition<ParameterSet4> FastSet = new UnitDefinition<ParameterSet4>((UnitCode)61, bdg.adhn(378425612), bdg.adhn(456849550), 1000d, 0);
    public static readonly UnitDefinition<ParameterSet4> LargeSet = new UnitDefinition<ParameterSet4>((UnitCode)62, bdg.adhn(136804223), bdg.adhn(799937413), 1000d, 0);
    public override string ToString()
    {
        // ToString returns the GetName result for this value unchanged.
        string text = this.GetName();
        return text;
    }
}
