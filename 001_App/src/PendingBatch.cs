/*
 * Sends one command and gathers replies from several modules into a dictionary keyed by BatchKey.
 * The request ends in one of two ways. If a pending key list is set, it completes as soon as every
 * listed key has replied. Otherwise a one-shot timer completes it once the batch limit in
 * milliseconds has elapsed. The received list, the timer and the completion decisions are shared
 * between the receive path and the timer thread, so they are guarded by syncRoot. The call order
 * is Initialize, then Execute, then Track for each reply, ending in Stop.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading;
using Microsoft.Extensions.Logging;

internal abstract class PendingBatch<T> : EntityStore<Dictionary<BatchKey, ValueHolder2<T>>>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ICollection<BatchKey> pending;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int batchLimit;
    private readonly Timer timer;
    /// <summary>
    /// Keys that have replied since the last Execute, with each key held once.
    /// </summary>
    private readonly Collection<BatchKey> received = new Collection<BatchKey>();
    private readonly object syncRoot = new object();

    protected PendingBatch(byte command) : base(command)
    {
        // A due time of -1 creates the timer disabled, and a period of 0 makes every later Change
        // a one-shot.
        timer = new Timer(OnTimer, null, -1, 0);
    }

    public ICollection<BatchKey> GetPending()
    {
        return pending;
    }

    public void SetPending(ICollection<BatchKey> value)
    {
        pending = value;
    }

    public int GetBatchLimit()
    {
        return batchLimit;
    }

    public void SetBatchLimit(int value)
    {
        batchLimit = value;
    }

    protected override bool Initialize()
    {
        // A positive response timeout must exceed the batch limit, for example a timeout of 500
        // with a limit of 500 throws. A positive expected count must not be below the limit.
        if (GetResponseTimeout() > 0 && GetResponseTimeout() <= GetBatchLimit())
        {
            throw new Exception(MessageTable.Get(1303678702));
        }

        if (GetExpectedCount() > 0 && GetExpectedCount() < GetBatchLimit())
        {
            throw new Exception(MessageTable.Get(275190566));
        }

        // Each run starts with an empty result dictionary, so earlier results do not carry over.
        Current.Items = new Dictionary<BatchKey, ValueHolder2<T>>();
        return base.Initialize();
    }

    protected sealed override bool Execute()
    {
        // The request is the command byte followed by the payload bytes.
        byte[] request = Base64Helper2.Concat(new byte[][] { new byte[] { Command }, GetPayload() });
        if (!GetChannel().TrySend(Address, request, out ConnectionState state))
        {
            GetLogger()?.LogWarning(MessageTable.Get(280307358));
            return false;
        }

        if (state == null)
        {
            return false;
        }

        // Clearing received here resets completion tracking for the new send before any reply can
        // be queued.
        received.Clear();
        Current.Connections.Add(state);
        GetRouter().Register(state, Listener);
        // The timer is armed only when no fixed expected count is set, a response timeout applies,
        // and a batch limit is configured.
        if (GetResponseTimeout() != 0 && GetExpectedCount() == 0 && GetBatchLimit() > 0)
        {
            timer.Change(GetBatchLimit(), 0);
        }

        return base.Execute();
    }

    protected sealed override void Suspend()
    {
        if (GetBatchLimit() > 0)
        {
            lock (syncRoot)
            {
                // A due time of 0 runs OnTimer at once, and OnTimer then either finishes the batch
                // or re-arms the timer for the time left.
                timer.Change(0, 0);
            }
        }
    }

    private bool AllReceived()
    {
        // An empty or null pending list counts as fully received.
        if (GetPending() == null || GetPending().Count == 0)
        {
            return true;
        }

        foreach (BatchKey expected in GetPending())
        {
            bool found = false;
            foreach (BatchKey key in received)
            {
                if (expected == key)
                {
                    found = true;
                }
            }

            if (!found)
            {
                return false;
            }
        }

        return true;
    }

    private void OnTimer(object state)
    {
        lock (syncRoot)
        {
            DateTime start = GetStartTime();
            // When the window has passed, the batch completes as Completed if any key replied, or
            // as TimedOut if none did. The debug messages only record which case applied.
            if (start.AddMilliseconds(GetBatchLimit()) <= TimerResolution.Now())
            {
                if (GetPending() == null || GetPending().Count == 0)
                {
                    if (received.Count == 0)
                    {
                        GetLogger()?.LogDebug(MessageTable.Get(386494488));
                    }
                }
                else if (AllReceived())
                {
                    GetLogger()?.LogDebug(MessageTable.Get(1310156949));
                }
                else
                {
                    GetLogger()?.LogDebug(MessageTable.Get(185160008));
                }

                if (received.Count > 0)
                {
                    Complete(ActionKind.Completed);
                }
                else
                {
                    GetLogger()?.LogDebug(MessageTable.Get(31089568));
                    Complete(ActionKind.TimedOut);
                }

                return;
            }

            start = GetStartTime();
            // If the timer fired early, it is re-armed for the rest of the window, clamped at 0.
            // For example, a 2000 ms limit with 1250 ms already elapsed re-arms it for 750 ms.
            TimeSpan remaining = start.AddMilliseconds(GetBatchLimit()) - TimerResolution.Now();
            timer.Change(Math.Max(0, (int)remaining.TotalMilliseconds), 0);
        }
    }

    private bool Matches(ConnectionState state)
    {
        // A non-empty pending list takes priority, and only the keys listed in it are accepted.
        if (GetPending() != null && GetPending().Count > 0)
        {
            foreach (BatchKey key in GetPending())
            {
                if (state.GetKey() == key)
                {
                    return true;
                }
            }

            return false;
        }

        ActiveKey activeKey = GetChannel().GetActiveKey();
        if (activeKey == ActiveKey.J1850Pwm || activeKey == ActiveKey.J1850Vpw || activeKey == ActiveKey.Iso14230)
        {
            // On these protocols, a reply is accepted when its source is 240 or 241 (0xF0 or
            // 0xF1), or when it is a three-byte acknowledgement in mode 0.
            if (state.GetSource() == 240 || state.GetSource() == 241)
            {
                return true;
            }

            CacheStore cache = state as CacheStore;
            if (cache != null && (int)cache.GetMode() == 0 && cache.GetLength() == 3 && cache.GetService() == CacheStore.ReplyKind.Acknowledge)
            {
                return true;
            }
        }

        if (GetChannel().GetActiveKey() == ActiveKey.Can)
        {
            HandshakeReply reply = state as HandshakeReply;
            if (reply != null)
            {
                // An 11-bit ID from 2024 to 2031 (0x7E8 to 0x7EF) matches.
                if (reply.GetIdKind() == LogLevel2.Bits11 && reply.GetId() >= 2024 && reply.GetId() <= 2031)
                {
                    return true;
                }

                // A 29-bit ID matches when its upper 16 bits are 0x18DA and its second byte is
                // 0xF0 or 0xF1. For example, 0x18DAF110 gives 0x18DA0000 and 0xF1.
                if (reply.GetIdKind() == LogLevel2.Bits29 && (reply.GetId() & 4294901760L) == 416940032L && ((reply.GetId() & 65280) >> 8 == 240 || (reply.GetId() & 65280) >> 8 == 241))
                {
                    return true;
                }

                if (reply.GetIdKind() == LogLevel2.Bits29 && (state.GetSource() == 240 || state.GetSource() == 241))
                {
                    return true;
                }
            }
            else
            {
                // CAN states that are not handshake replies go through the same ID ranges using
                // the key's ID, but without any ID-width check.
                BatchKey key = state.GetKey();
                if (key.ToId() >= 2024 && key.ToId() <= 2031)
                {
                    return true;
                }

                if ((key.ToId() & 4294901760L) == 416940032L && ((key.ToId() & 65280) >> 8 == 240 || (key.ToId() & 65280) >> 8 == 241))
                {
                    return true;
                }

                if (state.GetSource() == 240 || state.GetSource() == 241)
                {
                    return true;
                }
            }
        }

        return false;
    }

    protected sealed override void OnPacketReceived(EventBus bus, ChangeInfo change)
    {
        // A matching CAN handshake reply resets the request before the base class processes the
        // packet.
        if (Inspector.IsCan(change.GetProtocol()))
        {
            HandshakeReply reply = change as HandshakeReply;
            if (reply != null && Matches(reply))
            {
                Reset();
            }
        }

        base.OnPacketReceived(bus, change);
    }

    protected sealed override bool Accepts(ConnectionState state)
    {
        return Matches(state);
    }

    protected sealed override void Track(ConnectionState state)
    {
        BatchKey key = state.GetKey();
        if (!Current.Items.ContainsKey(key))
        {
            if (Inspector.IsCan(GetChannel().GetActiveKey()))
            {
                // On CAN, the module address comes from key byte 2. On other protocols it comes
                // from the last byte of the key.
                Current.Items.Add(key, new ValueHolder2<T>((ModuleAddress)key[2]));
            }
            else
            {
                Current.Items.Add(key, new ValueHolder2<T>((ModuleAddress)key[key.Length - 1]));
            }
        }
        else
        {
            // A duplicate key keeps its first holder and only logs a warning, and the key is still
            // passed to QueueItem.
            GetLogger()?.LogWarning(MessageTable.Get(1538628387));
        }

        QueueItem(state.GetKey());
    }

    protected sealed override void Reset()
    {
        base.Reset();
    }

    protected void QueueItem(BatchKey key)
    {
        // Taking the lock keeps this from racing OnTimer, so a batch cannot be completed twice
        // from the two paths.
        lock (syncRoot)
        {
            if (!received.Contains(key))
            {
                received.Add(key);
            }

            // Early completion happens only with a pending list. Without one, the timer decides
            // when the batch ends.
            if (GetPending() != null && GetPending().Count > 0)
            {
                if (AllReceived())
                {
                    Complete(ActionKind.Completed);
                }
            }
        }
    }

    protected sealed override void Stop()
    {
        lock (syncRoot)
        {
            // The timer is disabled under the lock before base.Stop runs, so no later callback can
            // complete a stopped batch.
            timer.Change(-1, 0);
        }

        base.Stop();
    }
}
