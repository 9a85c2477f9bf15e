/// <summary>
/// How an editor shows its values (missing from the tree, written from its callers): as they are,
/// as a factor of the reference values, or as the offset from them; the chart grid also knows a
/// custom graph and an other mode.
/// </summary>
internal enum ViewMode
{
    Absolute,
    Factor,
    Offset,
    CustomGraph,
    Other
}
