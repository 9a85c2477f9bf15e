/// <summary>
/// One recorded chart entry of a tracking session (missing from the tree). The session keeps its
/// samples, events, markers and alerts as lists of these; no code in the build reads their members.
/// </summary>
internal sealed class ChartData
{
}
