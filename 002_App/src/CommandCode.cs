internal readonly partial struct CommandCode : IUnitBase<CommandCode>, INamedResource
{
    /// <summary>
    /// Mappings for the server and client frame units; the client mapping adds a default angle and
    /// an offset of -2.
    /// </summary>
    public static readonly CurveMapping<CommandCode> ServerFrame = new(UnitCode.ServerFrame, ByteTableSetC.LookupString(252170695), ByteTableSetC.LookupString(2111019912));

    public static readonly CurveMapping<CommandCode> ClientFrame = new(UnitCode.ClientFrame, ByteTableSetC.LookupString(1549287350), ByteTableSetC.LookupString(1261753821), AngleConstants.Default, -2);

    /// <summary>
    /// Prints the resolved name rather than the raw value.
    /// </summary>
    public override string ToString()
    {
        string s = this.GetName();
        return s;
    }
}
