using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading;
using Microsoft.Extensions.Logging;

/// <summary>
/// Sends one request and gathers replies from control units into a dictionary keyed by id, ending
/// on success or timeout.
/// </summary>
internal abstract class PendingBatch<T0> : HandlerBase3<Dictionary<TaggedId, ValueHolder<T0>>>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ICollection<TaggedId>? trackedKeys;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int windowMilliseconds;
    private readonly Timer timer;
    private readonly Collection<TaggedId> receivedKeys = [];
    private readonly object syncRoot = new object();

    protected PendingBatch(byte kind) : base(kind)
    {
        // The timer is created stopped and only armed once a request has gone out.
        timer = new Timer(OnTimer, null, Timeout.Infinite, 0);
    }

    public ICollection<TaggedId>? GetTrackedKeys()
    {
        ICollection<TaggedId>? keys = trackedKeys;
        return keys;
    }

    public void SetTrackedKeys(ICollection<TaggedId>? keys)
    {
        trackedKeys = keys;
    }

    public int GetWindowMilliseconds()
    {
        int milliseconds = windowMilliseconds;
        return milliseconds;
    }

    public void SetWindowMilliseconds(int milliseconds)
    {
        windowMilliseconds = milliseconds;
    }

    /// <inheritdoc cref="ValidateStart"/>
    protected override bool ValidateStart()
    {
        // The overall timeout must exceed the collection window, or the window could never close
        // first.
        if (GetTimeout() > 0 && GetTimeout() <= GetWindowMilliseconds()) throw new Exception(StringTable3.LookupString(1627558215));
        // A repeat interval shorter than the window would resend before replies from the last
        // request were gathered.
        if (GetInterval() > 0 && GetInterval() < GetWindowMilliseconds()) throw new Exception(StringTable3.LookupString(409250787));
        // Each run starts from an empty result dictionary.
        Result.Entries = new Dictionary<TaggedId, ValueHolder<T0>>();
        bool b = base.ValidateStart();
        return b;
    }
    /// <inheritdoc cref="TryLoadEntry"/>
    protected sealed override bool TryLoadEntry()
    {
        // The request is the service id byte followed by the request data.
        byte[] request = BufferUtil.Concat(new byte[][] { new byte[] { ServiceId }, GetRequestData() });
        Packet3? packet;
        bool b = !GetChannel().TryRequest(TargetAddress, request, out packet);
        if (b)
        {
            GetLogger()?.LogWarning(StringTable3.LookupString(1453903980));
            return false;
        }
        if (packet == null)
        {
            return false;
        }
        else
        {
            // Keys from an earlier request must not count toward this one.
            receivedKeys.Clear();
            Result.Packets.Add(packet);
            GetRouter().Route(packet, Session);
            // The window timer is used only for a single, non-repeating request with a timeout and
            // a positive window.
            bool start = GetTimeout() != 0 && GetInterval() == 0 && GetWindowMilliseconds() > 0;
            if (start)
            {
                timer.Change(GetWindowMilliseconds(), 0);
            }
            bool flag = base.TryLoadEntry();
            return flag;
        }
    }
    /// <inheritdoc cref="CheckNow"/>
    protected sealed override void CheckNow()
    {
        bool b = GetWindowMilliseconds() > 0;
        if (b)
        {
            lock (syncRoot)
            {
                // Fires the timer at once so the window check runs now rather than waiting.
                timer.Change(0, 0);
            }
        }
    }

    private bool AllTrackedReceived()
    {
        // With no tracked keys there is nothing to wait for, so this counts as complete.
        if (GetTrackedKeys() is null || GetTrackedKeys()!.Count == 0)
        {
            return true;
        }
        foreach (TaggedId item in GetTrackedKeys()!)
        {
            bool found = false;
            foreach (TaggedId item1 in receivedKeys)
            {
                if (item == item1)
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
    private void OnTimer(object? state)
    {
        lock (syncRoot)
        {
            DateTime sentTime = GetSentTime();
            // Once the window has elapsed, any reply at all is success; none at all is a timeout.
            if (sentTime.AddMilliseconds(GetWindowMilliseconds()) <= TimerResolution.GetUtcNow())
            {
                if (GetTrackedKeys() is null || GetTrackedKeys()!.Count == 0)
                {
                    if (receivedKeys.Count == 0)
                    {
                        GetLogger()?.LogDebug(StringTable3.LookupString(262061050));
                    }
                }
                else
                {
                    var b = AllTrackedReceived();
                    if (b)
                    {
                        GetLogger()?.LogDebug(StringTable3.LookupString(2064528048));
                    }
                    else GetLogger()?.LogDebug(StringTable3.LookupString(1639720233));
                }
                if (receivedKeys.Count > 0)
                {
                    Complete(RequestResultCode.Succeeded);
                }
                else
                {
                    GetLogger()?.LogDebug(StringTable3.LookupString(804332586));
                    Complete(RequestResultCode.TimedOut);
                }
                return;
            }
            // The timer fired early, so it is re-armed for the time still left in the window.
            sentTime = GetSentTime();
            TimeSpan remaining = sentTime.AddMilliseconds(GetWindowMilliseconds()) - TimerResolution.GetUtcNow();
            timer.Change(Math.Max(0, (int)remaining.TotalMilliseconds), 0);
        }
    }
    /// <summary>
    /// When tracked keys are set, only those ids match; otherwise the bus type decides what counts
    /// as a reply.
    /// </summary>
    private bool Matches(Packet3 packet)
    {
        if (GetTrackedKeys() != null && GetTrackedKeys()!.Count > 0)
        {
            foreach (TaggedId key in GetTrackedKeys()!)
            {
                if (packet.GetTaggedId() == key)
                {
                    return true;
                }
            }
            return false;
        }
        AccessFlags busType = GetChannel().GetBusType();
        if (busType == AccessFlags.KLine || busType == AccessFlags.KLineFast || busType == AccessFlags.Serial)
        {
            // On K-line and serial links, replies addressed to 0xF0 or 0xF1 are accepted.
            if (packet.GetTargetAddress() == 0xF0 || packet.GetTargetAddress() == 0xF1)
            {
                return true;
            }
            if (packet is PayloadBuilder payload && (int)payload.GetDirection() == 0 && payload.GetLength() == 3 && payload.GetKind() == PayloadBuilder.ControlPacketKind.StartCommunication)
            {
                return true;
            }
        }
        if (busType == AccessFlags.Can)
        {
            if (packet is DataPacket data)
            {
                // Standard CAN ids 0x7E8 to 0x7EF, for example 0x7E9, are accepted as replies.
                if (data.GetIdFormat() == HashAlgorithm.Standard && data.GetCanId() >= 0x7E8 && data.GetCanId() <= 0x7EF)
                {
                    return true;
                }
                // Extended ids of the form 0x18DAxxyy match when byte xx is 0xF0 or 0xF1;
                // 0x18DAF110 matches.
                if (data.GetIdFormat() == HashAlgorithm.Extended && (data.GetCanId() & 0xFFFF0000) == 0x18DA0000
                    && ((data.GetCanId() & 0xFF00) >> 8 == 0xF0 || (data.GetCanId() & 0xFF00) >> 8 == 0xF1))
                {
                    return true;
                }
                if (data.GetIdFormat() == HashAlgorithm.Extended && (packet.GetTargetAddress() == 0xF0 || packet.GetTargetAddress() == 0xF1))
                {
                    return true;
                }
            }
            else
            {
                // Packets that are not data packets are checked on their tagged id with the same
                // ranges.
                TaggedId id = packet.GetTaggedId();
                if (id.GetValue() >= 0x7E8 && id.GetValue() <= 0x7EF)
                {
                    return true;
                }
                if ((id.GetValue() & 0xFFFF0000) == 0x18DA0000
                    && ((id.GetValue() & 0xFF00) >> 8 == 0xF0 || (id.GetValue() & 0xFF00) >> 8 == 0xF1))
                {
                    return true;
                }
                if (packet.GetTargetAddress() == 0xF0 || packet.GetTargetAddress() == 0xF1)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <inheritdoc cref="OnMessageReceived"/>
    protected sealed override void OnMessageReceived(ByteSource2 source, IContextHolder context)
    {
        bool b = BufferFormatter.IsCanBus(context.GetBusType());
        if (b)
        {
            // A matching CAN data packet ends the pending wait before the base class handles it.
            if (context is DataPacket packet && Matches(packet))
            {
                FinishPending();
            }
        }
        base.OnMessageReceived(source, context);
    }
    /// <inheritdoc cref="AcceptsPacket"/>
    protected sealed override bool AcceptsPacket(Packet3 packet)
    {
        bool b = Matches(packet);
        return b;
    }
    /// <inheritdoc cref="RecordMessage"/>
    protected sealed override void RecordMessage(Packet3 packet)
    {
        // A repeated id keeps its first entry and only logs a warning, but is still counted as
        // received.
        if (!Result.Entries.ContainsKey(packet.GetTaggedId()))
        {
            if (BufferFormatter.IsCanBus(GetChannel().GetBusType()))
            {
                // On CAN the handle is taken from byte 2 of the id; on other buses from its last
                // byte.
                Result.Entries.Add(packet.GetTaggedId(), new ValueHolder<T0>((Handle)packet.GetTaggedId()[2]));
            }
            else
            {
                Result.Entries.Add(packet.GetTaggedId(), new ValueHolder<T0>((Handle)packet.GetTaggedId()[packet.GetTaggedId().Length - 1]));
            }
        }
        else
        {
            GetLogger()?.LogWarning(StringTable3.LookupString(1208839311));
        }
        AddPendingKey(packet.GetTaggedId());
    }
    /// <inheritdoc cref="FinishPending"/>
    protected sealed override void FinishPending()
    {
        base.FinishPending();
    }

    protected void AddPendingKey(TaggedId key)
    {
        lock (syncRoot)
        {
            // Each key is counted once, so duplicates do not inflate the count.
            if (!receivedKeys.Contains(key))
            {
                receivedKeys.Add(key);
            }
            if (GetTrackedKeys() != null && GetTrackedKeys()!.Count > 0)
            {
                // Completes as soon as every tracked key has arrived, without waiting for the
                // window.
                if (AllTrackedReceived())
                {
                    Complete(RequestResultCode.Succeeded);
                }
            }
        }
    }
    /// <inheritdoc cref="StopTimer"/>
    protected sealed override void StopTimer()
    {
        lock (syncRoot)
        {
            // Disarms the timer under the lock so no window check runs after stopping.
            timer.Change(Timeout.Infinite, 0);
        }
        base.StopTimer();
    }
}
