/// <summary>An edit the chart grid hands to its command handler (missing from the tree, written from its
/// callers).</summary>
internal enum FlexCell
{
    PASTE,
    OVERWRITE,
    SCRAMBLE,
    INCREASE,
    DECREASE,
    INTERPOLATE,
}
