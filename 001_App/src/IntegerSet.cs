/*
 * Keeps a list of integers taken from the constructor arguments and an empty dictionary of byte
 * keys to Record lists, both hidden from the debugger.
 */
using System.Collections.Generic;
using System.Linq;

sealed class IntegerSet
{
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    readonly List<int> values;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    readonly Dictionary<byte, List<Record>> recordsByKey;
    public IntegerSet(params int[] values)
    {
        // ToList copies the params array, so later changes to the caller's array do not reach this
        // list.
        this.values = values.ToList();
        this.recordsByKey = new System.Collections.Generic.Dictionary<byte, System.Collections.Generic.List<Record>>();
    }
}
