internal readonly partial struct AreaUnit : IUnitBase<AreaUnit>, INamedResource {
    /// <summary>
    /// SquareFoot passes no conversion factor or offset, so it takes the UnitDefinition
    /// constructor's defaults for those two arguments.
    /// </summary>
    public static readonly UnitDefinition<AreaUnit> SquareFoot = new UnitDefinition<AreaUnit>(UnitCode.SquareFoot, UnitNameResolver.Get(1716090501), UnitNameResolver.Get(1142341892));
    /// <summary>
    /// Each factor matches the unit's area in square metres, for example 1 mm² = 1e-06 m², 1 cm² =
    /// 0.0001 m² and 1 in² = 0.00064516 m², followed by an offset of 0.
    /// </summary>
    public static readonly UnitDefinition<AreaUnit> SquareMillimetre = new UnitDefinition<AreaUnit>(UnitCode.SquareMillimetre, UnitNameResolver.Get(34730620), UnitNameResolver.Get(1952916166), 1e-06, 0);
    public static readonly UnitDefinition<AreaUnit> SquareCentimetre = new UnitDefinition<AreaUnit>(UnitCode.SquareCentimetre, UnitNameResolver.Get(730947334), UnitNameResolver.Get(190742611), 0.0001, 0);
    public static readonly UnitDefinition<AreaUnit> SquareInch = new UnitDefinition<AreaUnit>(UnitCode.SquareInch, UnitNameResolver.Get(901514788), UnitNameResolver.Get(2066108599), 0.00064516, 0);

    public override string ToString() {
        return this.GetName();
    }
}
