/// <summary>
/// How an editor shows its values (missing from the tree, written from its callers): as they are,
/// as a factor of the reference values, or as the offset from them.
/// </summary>
internal enum ViewMode
{
    Absolute,
    Factor,
    Offset,
    CustomGraph,
    Other
}
