/// <summary>
/// Collects replies in a per-key table and finishes once every tracked key has been seen, or when
/// the lifetime in milliseconds expires.
/// </summary>
internal abstract class ExpiringSet<T0> : CacheBase<System.Collections.Generic.Dictionary<BatchKey, ValueBox<T0>>>
{
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.ICollection<BatchKey> trackedKeys;

    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int lifetimeMs;

    private readonly System.Threading.Timer expiryTimer;

    private readonly System.Collections.ObjectModel.Collection<BatchKey> seenKeys = new System.Collections.ObjectModel.Collection<BatchKey>();

    private readonly object syncRoot = new object();

    protected ExpiringSet(byte a) : base(a)
    {
        // The timer is created stopped because the due time is -1; it is armed only after the
        // request goes out.
        expiryTimer = new System.Threading.Timer(new System.Threading.TimerCallback(OnExpiry), null, -1, 0);
    }

    public System.Collections.Generic.ICollection<BatchKey> GetTrackedKeys()
    {
        System.Collections.Generic.ICollection<BatchKey> output = trackedKeys;

        return output;
    }

    public void SetTrackedKeys(System.Collections.Generic.ICollection<BatchKey> a)
    {
        trackedKeys = a;
    }

    public int GetLifetimeMs()
    {
        int output = lifetimeMs;

        return output;
    }

    public void SetLifetimeMs(int a)
    {
        lifetimeMs = a;
    }

    protected override bool __nadb43fa5f5357f42c68b83b0()
    {
        // Throws when the other limit lies in 1..lifetime; it must be either zero or greater than
        // the lifetime.
        bool flag = dloe() > 0 && !(dloe() > GetLifetimeMs());

        if (flag) throw new System.Exception(gry.blfj(711263300));

        // Throws when the other limit is positive but shorter than the lifetime.
        bool flag2 = qqx() > 0 && qqx() < GetLifetimeMs();

        if (flag2) throw new System.Exception(gry.blfj(317831931));

        // Starts each run with an empty result table, so earlier replies are dropped.
        dlny.cogi = new System.Collections.Generic.Dictionary<BatchKey, ValueBox<T0>>();

        bool output = base.__nadb43fa5f5357f42c68b83b0();

        return output;
    }

    protected sealed override bool __n420a407f8bce5b8bfeca30e7()
    {
        // The request bytes are a one-byte prefix followed by the payload, joined in that order.
        byte[] challenge = Base64Helper2.cynp(new byte[][] {new byte[] { qqn }, qqz()});

        ConnectionState publicKey;

        bool flag = !qqv().__n7dd16329873652f1b63ee1c4(qqp, challenge, out publicKey);

        bool output;

        if (flag)
        {
            Microsoft.Extensions.Logging.ILogger logger = dloc(); if (logger == null) {} else Microsoft.Extensions.Logging.LoggerExtensions.LogWarning(logger, gry.blfj(2139573843));

            output = false;
        }
        else
        {
            bool flag2 = publicKey == null;

            if (flag2)
            {
                output = false;
            }
            else
            {
                // Clears the seen keys before sending, so a reply left over from an earlier run
                // cannot count toward completion.
                seenKeys.Clear();

                dlny.dkba.Add(publicKey);

                dloa().__n117359132b310a5cb037cbbf(publicKey, dlnw);

                // The timer is armed only when one limit is nonzero, the other is zero and the
                // lifetime is positive; otherwise nothing here ever expires the run.
                bool flag3 = dloe() != 0 && qqx() == 0 && GetLifetimeMs() > 0;

                if (flag3)
                {
                    expiryTimer.Change(GetLifetimeMs(), 0);
                }

                output = base.__n420a407f8bce5b8bfeca30e7();
            }
        }
        return output;
    }

    protected sealed override void __nc622d348d4d08b14d96bc7a7()
    {
        // With a positive lifetime, firing the timer at once runs the expiry check now rather than
        // waiting.
        bool flag = GetLifetimeMs() > 0;

        if (flag)
        {
            lock (syncRoot)
            {
                expiryTimer.Change(0, 0);
            }
        }
    }

    /// <summary>
    /// Returns true when nothing is tracked. The check is quadratic: each tracked key is compared
    /// against every seen key.
    /// </summary>
    private bool AllTrackedSeen()
    {
        bool result;

        bool flag = GetTrackedKeys() == null || GetTrackedKeys().Count == 0;

        if (flag)
        {
            result = true;
        }
        else
        {
            foreach (BatchKey item in GetTrackedKeys())
            {
                bool flag2 = false;

                foreach (BatchKey item2 in seenKeys)
                {
                    bool flag3 = item == item2;

                    if (flag3)
                    {
                        flag2 = true;
                    }
                }

                bool flag4 = !flag2;

                if (flag4)
                {
                    return false;
                }
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Called on a thread-pool thread, so it takes the same lock as AddPending and the stop path.
    /// </summary>
    private void OnExpiry(object A_0)
    {
        System.DateTime startedAt = default(System.DateTime);

        object obj = syncRoot;

        bool flag = false;

        try
        {
            System.Threading.Monitor.Enter(obj, ref flag);

            System.DateTime started = qrb();

            startedAt = started;

            // Checks elapsed time against the wall-clock start, because the timer can fire early
            // or be triggered manually.
            bool flag2 = startedAt.AddMilliseconds((double)GetLifetimeMs()) <= TimerResolution.drcj();

            if (flag2)
            {
                bool flag3 = GetTrackedKeys() == null || GetTrackedKeys().Count == 0;

                if (flag3)
                {
                    bool flag4 = seenKeys.Count == 0;

                    if (flag4)
                    {
                        Microsoft.Extensions.Logging.ILogger logger = dloc(); if (logger == null) {} else Microsoft.Extensions.Logging.LoggerExtensions.LogDebug(logger, gry.blfj(587244489));
                    }
                }
                else
                {
                    bool flag5 = AllTrackedSeen();

                    bool flag6 = flag5;

                    if (flag6)
                    {
                        Microsoft.Extensions.Logging.ILogger logger2 = dloc(); if (logger2 == null) {} else Microsoft.Extensions.Logging.LoggerExtensions.LogDebug(logger2, gry.blfj(277227313));
                    }
                    else
                    {
                        Microsoft.Extensions.Logging.ILogger logger3 = dloc(); if (logger3 == null) {} else Microsoft.Extensions.Logging.LoggerExtensions.LogDebug(logger3, gry.blfj(497772791));
                    }
                }

                // The outcome depends only on whether anything answered: any reply ends the run
                // with action 4, and none ends it with action 3.
                bool flag7 = seenKeys.Count > 0;

                if (flag7)
                {
                    dlol((ActionKind)4);
                }
                else
                {
                    Microsoft.Extensions.Logging.ILogger logger4 = dloc(); if (logger4 == null) {} else Microsoft.Extensions.Logging.LoggerExtensions.LogDebug(logger4, gry.blfj(449736608));

                    dlol((ActionKind)3);
                }
            }
            else
            {
                // Woke before the deadline, so the timer is re-armed for the remaining
                // milliseconds, for example a start 300 ms ago with a 500 ms lifetime waits 200
                // more.
                startedAt = qrb();

                System.TimeSpan timeSpan = startedAt.AddMilliseconds((double)GetLifetimeMs()) - TimerResolution.drcj();

                double totalMilliseconds = timeSpan.TotalMilliseconds;

                expiryTimer.Change(System.Math.Max(0, (int)totalMilliseconds), 0);
            }
        }
        finally
        {
            bool flag8 = flag;

            if (flag8)
            {
                System.Threading.Monitor.Exit(obj);
            }
        }
    }

    private bool IsTracked(ConnectionState A_0)
    {
        // A non-empty tracked list decides alone: only its exact keys match, and the rules below
        // are skipped.
        bool flag = GetTrackedKeys() != null && GetTrackedKeys().Count > 0;

        if (flag)
        {
            foreach (BatchKey item in GetTrackedKeys())
            {
                bool flag2 = A_0.__n34ab19d3f6f86ad139758c74() == item;

                if (flag2)
                {
                    return true;
                }
            }

            return false;
        }

        // These rules apply only when the tracked list is null or empty.
        bool flag3 = qqv().dtfc() == (ActiveKey)1 || qqv().dtfc() == (ActiveKey)2 || qqv().dtfc() == (ActiveKey)4096;

        if (flag3)
        {
            bool flag4 = A_0.__n1774d5944b933d14be066c19() == 240 || A_0.__n1774d5944b933d14be066c19() == 241;

            if (flag4)
            {
                return true;
            }

            // Any other unit type that is not the expected store type fails this test without
            // throwing.
            CacheStore store = (object)A_0 as CacheStore;

            bool flag5 = store != null && (int)store.dzds() == 0 && store.drri() == 3 && store.dzdu() == (CacheStore.qdt)21;

            if (flag5)
            {
                return true;
            }
        }

        bool flag6 = qqv().dtfc() == (ActiveKey)16;

        if (flag6)
        {
            HandshakeReply reply = (object)A_0 as HandshakeReply;

            bool flag7 = reply != null;

            if (flag7)
            {
                Panel2 panel = (object)qqv() as Panel2;

                bool flag8 = panel == null;

                if (flag8)
                {
                    Microsoft.Extensions.Logging.ILogger logger = dloc(); if (logger == null) {} else Microsoft.Extensions.Logging.LoggerExtensions.LogWarning(logger, gry.blfj(897656991));
                }
                else
                {
                    // A reply whose value differs from the panel's is rejected before the range
                    // rules are checked.
                    bool flag9 = reply.__na42c08b7b26b326dd73e60c7() != panel.avbu;

                    if (flag9)
                    {
                        return false;
                    }
                }

                bool flag10 = reply.__na42c08b7b26b326dd73e60c7() == (LogLevel2)11 && reply.__na42c08b7b26b326dd73e60c7() >= 2024 && !(reply.__na42c08b7b26b326dd73e60c7() > 2031);

                if (flag10)
                {
                    return true;
                }

                // The 240 and 241 tests are grouped, so either needs the kind and prefix to match.
                bool flag11 = reply.__na42c08b7b26b326dd73e60c7() == (LogLevel2)29 && (reply.__na42c08b7b26b326dd73e60c7() & 4294901760L) == 416940032L && ((reply.__na42c08b7b26b326dd73e60c7() & 65280) >> 8 == 240 || (reply.__na42c08b7b26b326dd73e60c7() & 65280) >> 8 == 241);

                if (flag11)
                {
                    return true;
                }

                bool flag12 = reply.__na42c08b7b26b326dd73e60c7() == (LogLevel2)29 && (A_0.__n1774d5944b933d14be066c19() == 240 || A_0.__n1774d5944b933d14be066c19() == 241);

                if (flag12)
                {
                    return true;
                }

                bool flag13 = reply.__na42c08b7b26b326dd73e60c7() == (LogLevel2)11 && reply.__na42c08b7b26b326dd73e60c7() == 1806;

                if (flag13)
                {
                    return true;
                }
            }
            else
            {
                bool flag14 = A_0.__n34ab19d3f6f86ad139758c74().cngm() >= 2024 && A_0.__n34ab19d3f6f86ad139758c74().cngm() <= 2031;

                if (flag14)
                {
                    return true;
                }

                // The same grouping applies here: either test needs the prefix to match.
                bool flag15 = (A_0.__n34ab19d3f6f86ad139758c74().cngm() & 4294901760L) == 416940032L && ((A_0.__n34ab19d3f6f86ad139758c74().cngm() & 65280) >> 8 == 240 || (A_0.__n34ab19d3f6f86ad139758c74().cngm() & 65280) >> 8 == 241);

                if (flag15)
                {
                    return true;
                }

                bool flag16 = A_0.__n1774d5944b933d14be066c19() == 240 || A_0.__n1774d5944b933d14be066c19() == 241;

                if (flag16)
                {
                    return true;
                }

                bool flag17 = A_0.__n34ab19d3f6f86ad139758c74().cngm() == 1806;

                if (flag17)
                {
                    return true;
                }
            }
        }

        return false;
    }

    protected sealed override void __nf86b5080af6a047b11dc4c6b(EventBus A_0, ChangeInfo A_1)
    {
        bool flag = Inspector.dwpf(A_1.__n6495ab8fc52e779f50129a63());

        if (flag)
        {
            // Only a handshake reply that passes IsTracked triggers the base step; every change
            // still reaches the base handler afterwards.
            HandshakeReply reply = (object)A_1 as HandshakeReply;

            bool flag2 = reply != null && IsTracked(reply);

            if (flag2)
            {
                __ncb5c36292fea471eded4671b();
            }
        }

        base.__nf86b5080af6a047b11dc4c6b(A_0, A_1);
    }

    protected sealed override bool __n8e39a1bbd8ec220e39d1d9e9(ConnectionState A_0)
    {
        bool result = IsTracked(A_0);

        return result;
    }

    protected sealed override void __n6e99a11e1b4c814e92aef6a1(ConnectionState A_0)
    {
        // A duplicate key keeps its first value and only logs a warning, but it is still passed to
        // AddPending.
        bool flag = !dlny.cogi.ContainsKey(A_0.__n34ab19d3f6f86ad139758c74());

        if (flag)
        {
            bool flag2 = Inspector.dwpf(qqv().dtfc());

            if (flag2)
            {
                // The slot comes from byte 2 in one mode and from the last byte in the other, so
                // the key must be long enough for the chosen index.
                dlny.cogi.Add(A_0.__n34ab19d3f6f86ad139758c74(), new ValueBox<T0>((T0)(object)(SlotKind)A_0.__n34ab19d3f6f86ad139758c74()[2]));
            }
            else
            {
                dlny.cogi.Add(A_0.__n34ab19d3f6f86ad139758c74(), new ValueBox<T0>((T0)(object)(SlotKind)A_0.__n34ab19d3f6f86ad139758c74()[A_0.__n34ab19d3f6f86ad139758c74().Length - 1]));
            }
        }
        else
        {
            Microsoft.Extensions.Logging.ILogger logger = dloc(); if (logger == null) {} else Microsoft.Extensions.Logging.LoggerExtensions.LogWarning(logger, gry.blfj(1390439875));
        }

        AddPending(A_0.__n34ab19d3f6f86ad139758c74());
    }

    protected sealed override void __ncb5c36292fea471eded4671b()
    {
        base.__ncb5c36292fea471eded4671b();
    }

    protected void AddPending(BatchKey A_0)
    {
        object obj = syncRoot;

        bool flag = false;

        try
        {
            System.Threading.Monitor.Enter(obj, ref flag);

            // Seen keys stay unique, so repeated replies do not inflate the count.
            bool flag2 = !seenKeys.Contains(A_0);

            if (flag2)
            {
                seenKeys.Add(A_0);
            }

            bool flag3 = GetTrackedKeys() != null && GetTrackedKeys().Count > 0;

            if (flag3)
            {
                bool flag4 = AllTrackedSeen();

                if (flag4)
                {
                    // Finishes early once every tracked key has replied, under the lock, so this
                    // cannot race the expiry callback.
                    dlol((ActionKind)4);
                }
            }
        }
        finally
        {
            bool flag5 = flag;

            if (flag5)
            {
                System.Threading.Monitor.Exit(obj);
            }
        }
    }

    protected sealed override void __n51f2ea00634767f5611c08aa()
    {
        object obj = syncRoot;

        bool flag = false;

        try
        {
            System.Threading.Monitor.Enter(obj, ref flag);

            // Stops the timer under the lock before the base cleanup runs.
            expiryTimer.Change(-1, 0);
        }
        finally
        {
            if (flag)
            {
                System.Threading.Monitor.Exit(obj);
            }
        }

        base.__n51f2ea00634767f5611c08aa();
    }
}
