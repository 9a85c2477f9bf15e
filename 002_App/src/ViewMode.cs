/// <summary>
/// How an editor shows its values (missing from the tree, written from its callers): as they are,
/// as a factor of the reference values, or as the offset from them; the chart grid also knows a
/// custom graph and an other mode; an entry's status border also knows the CZYV600 state, in which
/// an entry outside the comparison source shows its input or alert colours, and the Version1 and
/// Version1Mk2 states, in which a configuration table shows its rows.
/// </summary>
internal enum ViewMode
{
    Absolute,
    Factor,
    Offset,
    CustomGraph,
    Other,
    CZYV600,
    Version1,
    Version1Mk2
}
