/// <summary>
/// Captures one reading of a process: the UTC time of capture, total processor time, private memory
/// and working set in bytes, and the thread count. Every field is set once in the constructor from
/// the given Process and the readonly struct never changes afterwards; the fields are hidden from
/// the debugger's variable view.
/// </summary>
internal readonly struct ProcessSnapshot {
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]private readonly System.DateTime timestamp;
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]private readonly System.TimeSpan processorTime;
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]private readonly long privateMemory;
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]private readonly long workingSet;
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]private readonly int threadCount;
public ProcessSnapshot(System.Diagnostics.Process a)
{
timestamp = System.DateTime.UtcNow;
processorTime = a.TotalProcessorTime;
privateMemory = a.PrivateMemorySize64;
workingSet = a.WorkingSet64;
threadCount = a.Threads.Count;
}
}
