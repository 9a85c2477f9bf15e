/// <summary>
/// How a value is shown (the other half of ExtraData, missing from the tree, written from its
/// callers): its unit and the number of decimal places, which the Kind byte holds.
/// </summary>
internal readonly partial struct ExtraData
{
    public int DecimalPlaces => Kind;

    public ActionItem GetAxis()
    {
        return axis;
    }

    public ActionItem GetUnit()
    {
        return axis;
    }
}
