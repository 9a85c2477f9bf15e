/// <summary>
/// A recorded log session (missing from the tree, written from its callers): the chart options
/// dialog keeps the log it was opened for, and a mode lookup descriptor keeps the record whose
/// columns it reads. No caller reads a member of it.
/// </summary>
internal sealed class SessionRecord
{
}
