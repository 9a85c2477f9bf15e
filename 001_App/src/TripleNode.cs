/*
 * Extends a Frame3 by passing six values read from an existing Frame3 to the base, then adds three
 * object identifiers.
 */
#pragma warning disable CS0169, CS1591, CS8618

#nullable disable

internal sealed class TripleNode : Frame3
{
    private readonly ObjectIdentifier first;
    private readonly ObjectIdentifier second;
    private readonly ObjectIdentifier third;

    /// <summary>
    /// The six base values are read from privateKey in the base call, so a null privateKey throws
    /// NullReferenceException before this body runs.
    /// </summary>
    public TripleNode(
        Frame3 privateKey,
        ObjectIdentifier key1,
        ObjectIdentifier key2,
        ObjectIdentifier key3)
        : base(privateKey.ssf(), privateKey.cowt(), privateKey.dxle(),
              privateKey.dxlf(), privateKey.cowu(), privateKey.dxlg())
    {
        first = key1;
        second = key2;
        third = key3;
    }
}
