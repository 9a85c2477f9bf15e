/*
 * Abstract message channel keyed by BatchKey that keeps batch state, a key list with a position
 * cursor, a collection of pending keys, a lock object and a timer whose callback is bfkm.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;

internal abstract partial class TimedCollectionBase : MessageChannel<Dictionary<BatchKey, OptionHolder>>
{
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private BatchState batchState;

    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private IList<BatchKey> keys;

    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int index;

    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private BatchKey currentKey;

    public bool IsActive;

    private readonly Timer timer;

    private readonly Collection<BatchKey> pendingKeys = new Collection<BatchKey>();

    private readonly object syncRoot = new object();

    protected TimedCollectionBase(byte valueType)
        : base(valueType)
    {
        // A due time of -1 (Timeout.Infinite) creates the timer stopped, and a period of 0
        // disables repeats, so bfkm runs only after the timer's due time is changed.
        timer = new Timer(new TimerCallback(bfkm), null, -1, 0);
    }
}
