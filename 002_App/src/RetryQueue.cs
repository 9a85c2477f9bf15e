/*
 * Keeps an int attempt count and a VersionTag list, both hidden from debugger variable views.
 */
using System.Collections.Generic;
using System.Diagnostics;

internal sealed class RetryQueue
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int attempts;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<VersionTag> versions;
}
