internal readonly partial struct CurveParameters5 : IUnitBase<CurveParameters5>, INamedResource
{
    /// <summary>
    /// Built from UnitCode.Newton and two strings from SaltTables4.
    /// </summary>
    public static readonly UnitDefinition<CurveParameters5> FirstCurve = new UnitDefinition<CurveParameters5>(UnitCode.Newton, SaltTables4.GetString(456371928), SaltTables4.GetString(519242241));
    /// <summary>
    /// Unlike FirstCurve, this also passes 4.44822 and 1 to UnitDefinition.
    /// </summary>
    public static readonly UnitDefinition<CurveParameters5> SecondCurve = new UnitDefinition<CurveParameters5>(UnitCode.PoundForce, SaltTables4.GetString(75662563), SaltTables4.GetString(364580659), 4.44822, 1);
    /// <summary>
    /// Returns GetName()'s result unchanged.
    /// </summary>
    public override string ToString()
    {
        string text = this.GetName();
        return text;
    }
}
