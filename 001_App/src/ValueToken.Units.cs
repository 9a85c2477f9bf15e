/// <summary>ValueToken's no-unit members (missing from the tree, written from their callers): the unit of a
/// plain number, which Quantity treats as "takes the other side's unit" and the chart grid leaves out of
/// titles.</summary>
internal readonly partial struct ValueToken
{
    public static readonly UnitDefinition<ValueToken> Empty = new UnitDefinition<ValueToken>((UnitCode)210, string.Empty, string.Empty);

    public static readonly UnitDefinition<ValueToken> bgut = Empty;

    public static readonly UnitDefinition<ValueToken> Default = Empty;
}
