using System.Threading.Tasks;

/// <summary>
/// Runs a task without waiting for it; its failure is observed so it is not rethrown later.
/// </summary>
internal static class AsyncRunner
{
    internal static void Forget(Task task)
    {
        task.ContinueWith(t => { _ = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
    }
}
