/*
 * Pairs a name with a double value, both hidden from debugger views.
 */
using System.Diagnostics;

internal sealed class PerformanceSample
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string name;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private double value;
}
