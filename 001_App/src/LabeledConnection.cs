/// <summary>
/// A connection type with three private flags and one static label string that is resolved once.
/// </summary>
internal sealed class LabeledConnection : ConnectionBase
{
    private bool firstFlag;
    private bool secondFlag;
    private bool thirdFlag;

    internal static readonly string LabelText = StringResolver2.tec(-1666564634);
}
