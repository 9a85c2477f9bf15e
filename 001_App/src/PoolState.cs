/*
 * Holds a version byte starting at 1 and a byte-buffer list that starts empty, both hidden from
 * the debugger.
 */
using System.Collections.Generic;

internal sealed class PoolState
{
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private byte version = 1;

    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private List<byte[]> buffers = new List<byte[]>();

    public PoolState()
    {
    }
}
