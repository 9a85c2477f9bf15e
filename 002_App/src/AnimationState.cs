/*
 * Abstract base that keeps per-instance state for derived types: a name, four Marker references,
 * four boolean flags, a byte array and a RecordBase. Debugger variable views hide every field
 * except the record. No members here read or write any of them.
 */
using System.Diagnostics;

internal abstract class AnimationState
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string name;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Marker firstMarker;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Marker secondMarker;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Marker thirdMarker;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Marker fourthMarker;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool firstFlag;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool secondFlag;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool thirdFlag;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool fourthFlag;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] data;

    /// <summary>
    /// This is the only field without DebuggerBrowsable Never, so debuggers still show it.
    /// </summary>
    private RecordBase record;
}
