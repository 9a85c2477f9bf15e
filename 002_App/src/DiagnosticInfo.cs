/// <summary>How a table's values are shown (missing from the tree, written from its callers): the display unit
/// and the number of decimals.</summary>
internal sealed class DiagnosticInfo
{
    private readonly ActionItem unit;

    /// <summary>Decimals shown.</summary>
    public readonly byte fvxy;

    public DiagnosticInfo(ActionItem unit, byte decimals)
    {
        this.unit = unit;
        fvxy = decimals;
    }

    /// <summary>The display unit.</summary>
    public ActionItem fvxz()
    {
        return unit;
    }
}
