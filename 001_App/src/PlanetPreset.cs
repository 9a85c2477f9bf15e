internal readonly partial struct PlanetPreset : IUnitBase<PlanetPreset>, INamedResource
{
    /// <summary>
    /// Each Level pairs a UnitCode with names read through UnitStrings. Level1, the base metre per
    /// second squared, takes a second looked-up string where the prefixed levels take a Code.
    /// </summary>
    public static readonly UnitDefinition<PlanetPreset> Level1 =
        new UnitDefinition<PlanetPreset>(UnitCode.MetrePerSecondSquared, UnitStrings.Get(1189638306), UnitStrings.Get(47287939));

    /// <summary>
    /// Levels 2 to 4 are metre-based units defined by passing the Kilo, Centi and Milli prefix
    /// codes.
    /// </summary>
    public static readonly UnitDefinition<PlanetPreset> Level2 =
        new UnitDefinition<PlanetPreset>(UnitCode.KilometrePerSecondSquared, UnitStrings.Get(345436269), Code.Kilo);

    public static readonly UnitDefinition<PlanetPreset> Level3 =
        new UnitDefinition<PlanetPreset>(UnitCode.CentimetrePerSecondSquared, UnitStrings.Get(1782119919), Code.Centi);

    public static readonly UnitDefinition<PlanetPreset> Level4 =
        new UnitDefinition<PlanetPreset>(UnitCode.MillimetrePerSecondSquared, UnitStrings.Get(1527190869), Code.Milli);

    /// <summary>
    /// Level5 passes 9.80665, which is one standard gravity in metres per second squared, along
    /// with 0.
    /// </summary>
    public static readonly UnitDefinition<PlanetPreset> Level5 =
        new UnitDefinition<PlanetPreset>(UnitCode.StandardGravity, UnitStrings.Get(1372479439), UnitStrings.Get(1776389524), 9.80665d, 0);

    public override string ToString()
    {
        string text;
        // The text shown is whatever GetName returns for this value.
        text = this.GetName();

        return text;
    }
}
