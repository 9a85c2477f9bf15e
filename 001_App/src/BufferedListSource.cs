/*
 * A byte queue source producing lists of Subscriber, bound to Channel2.Channel7, whose retry count
 * and delay are set in its constructor.
 */
using System.Collections.Generic;

internal sealed class BufferedListSource : ByteQueueBase<List<Subscriber>>
{
    public BufferedListSource() : base(Channel2.Channel7)
    {
        this.SetRetryCount(1000);
        this.SetDelay(200);
    }
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]private byte state;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]private MessageKey2 lastKey;
}
