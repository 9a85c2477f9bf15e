using System.Collections.Generic;

/// <summary>
/// Collects message strings for a reporter; both fields are public and unset here.
/// </summary>
internal sealed class LogWriter : ExecutorBase<EvaluationContext>
{
    public List<string> messages;
    public Handler3 reporter;
}
