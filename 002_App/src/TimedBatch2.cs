using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using Microsoft.Extensions.Logging;

/// <summary>
/// Gathers replies keyed by TaggedId into result.Value; finishes when every pending key has
/// arrived, on the first accepted reply in Single mode, or when the quiet-period timer expires.
/// </summary>
internal abstract class TimedBatch2<T0> : TimedChannel2<Dictionary<TaggedId, ValueWrapper<T0>>>
{
    #region Fields...
    private ConnectionMode2 _status;
    private IList<TaggedId> _pendingKeys;
    private int _timeoutMs;
    private TaggedId _lastKey;
    public bool Suspended;
    private readonly Timer _timer;
    private readonly Collection<TaggedId> _receivedKeys = new Collection<TaggedId>();
    private readonly object _sync = new object();
    #endregion

    #region Constructors...
    // =======================================================================
    /// <summary>
    /// The class constructor.
    /// </summary>
    protected TimedBatch2(byte commandId)
        : base(commandId)
    {
        // Created disarmed (dueTime Infinite, period 0), so the callback only fires once armed by
        // OnResume or rearmed by itself.
        _timer = new Timer(OnTimerElapsed, null, Timeout.Infinite, 0);
    }
    #endregion

    #region Public methods...
    // =======================================================================
    public ConnectionMode2 GetStatus()
    {
        return _status;
    }

    public void SetStatus(ConnectionMode2 status)
    {
        _status = status;
    }

    public IList<TaggedId> GetPendingKeys()
    {
        return _pendingKeys;
    }

    public void SetPendingKeys(IList<TaggedId> keys)
    {
        _pendingKeys = keys;
    }

    public int GetTimeoutMs()
    {
        return _timeoutMs;
    }

    public void SetTimeoutMs(int timeoutMs)
    {
        _timeoutMs = timeoutMs;
    }

    public TaggedId GetLastKey()
    {
        return _lastKey;
    }

    public void SetLastKey(TaggedId key)
    {
        _lastKey = key;
    }
    #endregion

    #region Protected methods...
    // =======================================================================
    protected override bool ValidateStart()
    {
        if (GetStatus() == ConnectionMode2.None)
            throw new Exception(ZipTables.Lookup(1146323619));

        // A nonzero retry count must exceed the quiet period in milliseconds; e.g. timeout 200
        // rejects a retry count of 200 but accepts 201.
        if (GetRetryCount() > 0 && GetRetryCount() <= GetTimeoutMs())
            throw new Exception(ZipTables.Lookup(1549150883));

        // A nonzero overall timeout may not be shorter than the quiet period.
        if (GetTimeout() > 0 && GetTimeout() < GetTimeoutMs())
            throw new Exception(ZipTables.Lookup(1637913110));

        // Single mode and suspended sends address one key through GetLastKey, so an unset key is
        // rejected before anything is sent.
        if ((GetStatus() == ConnectionMode2.Single || Suspended) &&
            (GetLastKey() == 0 && GetLastKey() == Category.None))
            throw new Exception(ZipTables.Lookup(1786837537));

        // A fresh dictionary per start, so replies from an earlier run never count toward this
        // one.
        result.Value = new Dictionary<TaggedId, ValueWrapper<T0>>();
        return base.ValidateStart();
    }

    // =======================================================================
    protected sealed override bool OnResume()
    {
        Packet3 packet = null;
        byte[] buffer = BufferUtil.Concat(new byte[][] { new byte[] { CommandId }, GetBuffer() });

        // Only Multiple mode that is not suspended sends without a key; every other case targets
        // GetLastKey.
        if (GetStatus() == ConnectionMode2.Multiple && !Suspended)
        {
            if (!GetState().TryCreatePacket(Address, buffer, out packet))
            {
                GetLogger()?.LogWarning(ZipTables.Lookup(1998733138));
                return false;
            }
        }
        else if (!GetState().TryCreatePacket(Address, GetLastKey(), buffer, out packet))
        {
            GetLogger()?.LogWarning(ZipTables.Lookup(1585870200));
            return false;
        }

        if (packet == null)
            return false;

        // Cleared before sending so completion checks see only replies to this request.
        _receivedKeys.Clear();
        result.Requests.Add(packet);
        GetTarget().Send(packet, Channel);

        // The quiet-period timer is armed only in Multiple mode with a positive quiet period, a
        // nonzero retry count and no overall timeout.
        if (GetRetryCount() != 0 && GetTimeout() == 0 && GetStatus() == ConnectionMode2.Multiple && GetTimeoutMs() > 0)
            _timer.Change(GetTimeoutMs(), 0);

        return base.OnResume();
    }

    // =======================================================================
    protected sealed override void OnTimedOut()
    {
        if (GetStatus() == ConnectionMode2.Multiple && GetTimeoutMs() > 0)
        {
            lock (_sync)
            {
                // Due time 0 makes the callback run at once, so a timeout still goes through the
                // normal completion logic.
                _timer.Change(0, 0);
            }
        }
    }

    // =======================================================================
    protected sealed override void OnStartEvent(ByteSource2 source, IContextHolder context)
    {
        // With extended addressing, an expected incoming packet refreshes last activity and pushes
        // the quiet-period deadline back.
        if (BufferFormatter.IsExtended(context.GetAddressing()))
        {
            DataPacket packet = context as DataPacket;
            if (packet != null && IsExpected(packet.GetKey()))
                UpdateLastActivity();
        }
        base.OnStartEvent(source, context);
    }

    // =======================================================================
    protected sealed override bool AcceptsMessage(Packet3 packet)
    {
        return IsExpected(packet.GetKey());
    }

    // =======================================================================
    protected sealed override void ProcessReply(Packet3 packet)
    {
        TaggedId key = packet.GetKey();

        // A duplicate key keeps its first value and is only logged; it is still passed to
        // AddQueuedKey below.
        if (!result.Value.ContainsKey(key))
        {
            // The mode comes from byte 2 of the key under extended addressing, otherwise from its
            // last byte.
            if (BufferFormatter.IsExtended(GetState().GetAddressing()))
                result.Value.Add(key, new ValueWrapper<T0>((ConnectionMode)key[2]));
            else
                result.Value.Add(key, new ValueWrapper<T0>((ConnectionMode)key[key.Length - 1]));
        }
        else
        {
            GetLogger()?.LogWarning(ZipTables.Lookup(425204538));
        }

        AddQueuedKey(key);
    }

    // =======================================================================
    protected sealed override void UpdateLastActivity()
    {
        base.UpdateLastActivity();
    }

    // =======================================================================
    protected void AddQueuedKey(TaggedId key)
    {
        // Shares the lock with the timer callback so Finish is not reached from both sides at
        // once.
        lock (_sync)
        {
            if (!_receivedKeys.Contains(key))
                _receivedKeys.Add(key);

            // With no pending list, Multiple mode never finishes here; only the timer ends it.
            if (GetStatus() == ConnectionMode2.Multiple && GetPendingKeys() != null && GetPendingKeys().Count > 0)
            {
                if (AllPendingReceived())
                    Finish(RequestResultCode.Succeeded);
            }

            if (GetStatus() == ConnectionMode2.Single)
                Finish(RequestResultCode.Succeeded);
        }
    }

    // =======================================================================
    protected sealed override void OnStopped()
    {
        lock (_sync)
        {
            // Disarms the timer under the lock so a pending callback cannot rearm it after
            // stopping.
            _timer.Change(Timeout.Infinite, 0);
        }
        base.OnStopped();
    }
    #endregion

    #region Private methods...
    // =======================================================================
    private bool AllPendingReceived()
    {
        // An empty or missing pending list counts as all received.
        if (GetPendingKeys() == null || GetPendingKeys().Count == 0)
            return true;

        foreach (TaggedId pending in GetPendingKeys())
        {
            bool found = false;
            foreach (TaggedId received in _receivedKeys)
            {
                if (pending == received)
                    found = true;
            }

            if (!found)
                return false;
        }

        return true;
    }

    // =======================================================================
    private void OnTimerElapsed(object state)
    {
        lock (_sync)
        {
            DateTime lastActivity = GetLastActivity();
            // Expired only once the quiet period has passed since the last activity; otherwise the
            // timer is rearmed for the time left.
            if (lastActivity.AddMilliseconds(GetTimeoutMs()) <= TimerResolution.Now())
            {
                if (GetPendingKeys() == null || GetPendingKeys().Count == 0)
                {
                    if (_receivedKeys.Count == 0)
                        GetLogger()?.LogDebug(ZipTables.Lookup(359653436));
                }
                else if (AllPendingReceived())
                {
                    GetLogger()?.LogDebug(ZipTables.Lookup(2011747582));
                }
                else
                {
                    GetLogger()?.LogDebug(ZipTables.Lookup(2112029857));
                }

                // Any reply received counts as success even if pending keys are still missing;
                // only zero replies ends in TimedOut.
                if (_receivedKeys.Count > 0)
                {
                    Finish(RequestResultCode.Succeeded);
                }
                else
                {
                    GetLogger()?.LogDebug(ZipTables.Lookup(251774160));
                    Finish(RequestResultCode.TimedOut);
                }
                return;
            }

            lastActivity = GetLastActivity();
            TimeSpan remaining = lastActivity.AddMilliseconds(GetTimeoutMs()) - TimerResolution.Now();
            // Remaining is clamped at zero, so a deadline that passed since the check fires at once.
            _timer.Change(Math.Max(0, (int)remaining.TotalMilliseconds), 0);
        }
    }

    // =======================================================================
    private bool IsExpected(TaggedId key)
    {
        if (GetStatus() == ConnectionMode2.Multiple)
        {
            // With a pending list, only listed keys are accepted; without one, Multiple mode
            // accepts every key.
            if (GetPendingKeys() != null && GetPendingKeys().Count > 0)
            {
                foreach (TaggedId pending in GetPendingKeys())
                {
                    if (key == pending)
                        return true;
                }
                return false;
            }
        }

        if (GetStatus() == ConnectionMode2.Single)
        {
            OptionDescriptor options = GetState() as OptionDescriptor;
            // Broadcast options accept any key, even in Single mode.
            if (options != null && options.Kind == OptionKind.Broadcast)
                return true;

            if (key != GetLastKey() && !key.Matches(GetLastKey()))
                return false;
        }

        return true;
    }
    #endregion
}
// -------------------------------------------------------------------------------------------------
