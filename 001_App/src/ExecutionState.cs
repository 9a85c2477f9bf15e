/*
 * Holds mutable state for one run; only Completed, Settings and ResultCode are public, and the
 * settings dictionary and chart list start empty with each instance.
 */
using System.Collections.Generic;

internal sealed class ExecutionState
{
    public bool Completed;
    private bool isRunning;
    private bool isCancelled;
    private ValueCache cache;
    private StateMachine stateMachine;
    public readonly Dictionary<ClassRuntime, object> Settings = new Dictionary<ClassRuntime, object>();
    public ResultCode ResultCode = default;
    private readonly List<ChartData> chartData = new List<ChartData>();
}
