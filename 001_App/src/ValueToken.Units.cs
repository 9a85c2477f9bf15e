/// <summary>ValueToken's no-unit members (missing from the tree, written from their callers): the unit of a
/// plain number, which Quantity treats as "takes the other side's unit" and the chart grid leaves out of
/// titles.</summary>
internal readonly partial struct ValueToken
{
    public static UnitDefinition<ValueToken> Empty => Sentinel;

    public static UnitDefinition<ValueToken> bgut => Sentinel;

    public static UnitDefinition<ValueToken> Default => Sentinel;
}
