/// <summary>
/// Collects entries into a dictionary keyed by BatchKey and reports an outcome either when every
/// expected key has been registered or when a one-shot timer expires. The validation override
/// checks the limits against the timeout and resets the dictionary. The start override passes a
/// byte array to aqsx(), clears the seen keys and may arm the timer. Incoming entries are accepted
/// by IsExpectedResponse and stored by RegisterEntry, which feeds AddPending. AddPending reports
/// Completed as soon as all expected keys are seen. OnExpiryTimer reports Completed if any key
/// arrived and TimedOut if none did. AddPending, the timer callback, ExpediteExpiry and Shutdown
/// all serialize on syncRoot.
/// </summary>
internal abstract class ExpiringCache<T0> : MessageChannel<System.Collections.Generic.Dictionary<BatchKey, ValueHolder<T0>>>
{
    /// <summary>
    /// The keys expected in reply. When this is null or empty, acceptance falls back to the
    /// per-mode rules in IsExpectedResponse, and only the timer callback reports an outcome.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(
        System.Diagnostics.DebuggerBrowsableState.Never
    )]
    private System.Collections.Generic.ICollection<BatchKey> expectedKeys;

    /// <summary>
    /// The number of milliseconds after aqtd() at which the wait ends. When it is zero or negative,
    /// the start path never arms the timer and ExpediteExpiry does nothing.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(
        System.Diagnostics.DebuggerBrowsableState.Never
    )]
    private int timeoutMs;

    /// <summary>
    /// A one-shot timer: every Change call passes period 0, so each arming fires at most once.
    /// </summary>
    private readonly System.Threading.Timer expiryTimer;

    /// <summary>
    /// The keys registered since the last start, held without duplicates and compared against the
    /// expected keys to decide completion.
    /// </summary>
    private readonly System.Collections.ObjectModel.Collection<BatchKey> pendingKeys =
        new System.Collections.ObjectModel.Collection<BatchKey>();

    /// <summary>
    /// Serializes AddPending, the timer callback, ExpediteExpiry and Shutdown, so a completion and
    /// an expiry never run at the same time.
    /// </summary>
    private readonly object syncRoot = new object();

    protected ExpiringCache(byte a) : base(a)
    {
        // The timer is created disabled (due time -1). It is armed only by the start path, by
        // ExpediteExpiry, or by the callback rescheduling itself.
        expiryTimer = new System.Threading.Timer(OnExpiryTimer, null, -1, 0);
    }

    public System.Collections.Generic.ICollection<BatchKey> GetKeys()
    {
        return expectedKeys;
    }

    public void SetKeys(System.Collections.Generic.ICollection<BatchKey> a)
    {
        expectedKeys = a;
    }

    public int GetTimeoutMs()
    {
        return timeoutMs;
    }

    public void SetTimeoutMs(int a)
    {
        timeoutMs = a;
    }

    /// <summary>
    /// Rejects limits that conflict with the timeout before the result map is reset. dloe() must be
    /// zero or greater than the timeout, and aqsz() must be zero or at least the timeout. For
    /// example, with a timeout of 500, a dloe() of 500 throws while 501 passes, and an aqsz() of
    /// 499 throws while 500 passes.
    /// </summary>
    protected override bool __nadb43fa5f5357f42c68b83b0()
    {
        bool a =
            dloe() > 0L && !(dloe() > (long)GetTimeoutMs());
        if (a)
        {
            throw new System.Exception(djf.aqjz(1627558215));
        }
        bool b =
            aqsz() > 0L && aqsz() < (long)GetTimeoutMs();
        if (b)
        {
            throw new System.Exception(djf.aqjz(409250787));
        }
        // A fresh dictionary replaces the previous one before the base logic runs, so entries from
        // an earlier run are not carried over.
        dlny.cogi = new System.Collections.Generic.Dictionary<
            BatchKey,
            ValueHolder<T0>
        >();
        bool d = base.__nadb43fa5f5357f42c68b83b0();
        return d;
    }

    protected sealed override bool __n420a407f8bce5b8bfeca30e7()
    {
        // The payload is built by cynp from a one-byte array holding aqsp together with the bytes
        // of aqtb().
        byte[] a = Base64Helper2.cynp(new byte[][] { [aqsp], aqtb() });
        ConnectionState b;
        // If this call reports failure, a warning is logged and false is returned without touching
        // the seen keys or the timer. A successful call that yields a null state also returns
        // false.
        bool d = !aqsx().__n7dd16329873652f1b63ee1c4(
            aqsr,
            a,
            out b
        );
        bool g;
        if (d)
        {
            Microsoft.Extensions.Logging.ILogger w =
                dloc();
            if (w != null)
            {
                Microsoft.Extensions.Logging.LoggerExtensions.LogWarning(w, djf.aqjz(1453903980));
            }
            g = false;
        }
        else
        {
            bool h = b == null;
            if (h)
            {
                g = false;
            }
            else
            {
                // Seen keys from the previous run are dropped before the new state is recorded and
                // handed to dloa(), so completion checks start from empty.
                pendingKeys.Clear();
                dlny.dkba.Add(b);
                dloa().__n117359132b310a5cb037cbbf(
                    b,
                    dlnw
                );
                // The timer is armed only when dloe() is non-zero, aqsz() is zero and the timeout
                // is positive. In any other case, this path schedules no expiry.
                bool p =
                    dloe() != 0L
                    && aqsz() == 0L
                    && GetTimeoutMs() > 0;
                if (p)
                {
                    expiryTimer.Change(GetTimeoutMs(), 0);
                }
                // The method returns whatever the base start logic returns, and that logic runs
                // after the timer has been armed.
                g = base.__n420a407f8bce5b8bfeca30e7();
            }
        }
        return g;
    }

    /// <summary>
    /// Fires the timer at once. The callback still re-arms itself and reports nothing if aqtd()
    /// plus the timeout lies in the future, so this only ends a wait that is already due.
    /// </summary>
    protected sealed override void ExpediteExpiry()
    {
        bool a =
            GetTimeoutMs() > 0;
        if (a)
        {
            lock (syncRoot)
            {
                expiryTimer.Change(0, 0);
            }
        }
    }

    /// <summary>
    /// Returns true when no expected keys are set. Otherwise, each expected key must equal some
    /// seen key. For example, expected {A, B} with seen {A} gives false, while seen {B, A, C} gives
    /// true.
    /// </summary>
    private bool AllKeysSeen()
    {
        bool h =
            GetKeys() == null
            || GetKeys().Count == 0;
        if (h)
        {
            return true;
        }
        foreach (BatchKey p in GetKeys())
        {
            bool g = false;
            foreach (BatchKey w in pendingKeys)
            {
                bool y =
                    p == w;
                if (y)
                {
                    g = true;
                }
            }
            if (!g)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Runs on a thread-pool thread while holding the lock. If it fires before aqtd() plus the
    /// timeout, compared with TimerResolution.drcj(), it re-arms for the remaining time and
    /// returns. For example, aqtd() at t=10.0 s, a 2000 ms timeout and drcj() at t=11.2 s re-arm it
    /// for 800 ms; a negative remainder is clamped to 0.
    /// </summary>
    private void OnExpiryTimer(object a)
    {
        lock (syncRoot)
        {
            System.DateTime g = aqtd();
            bool h =
                g.AddMilliseconds((double)GetTimeoutMs())
                <= TimerResolution.drcj();
            if (!h)
            {
                g = aqtd();
                System.TimeSpan @do =
                    g.AddMilliseconds((double)GetTimeoutMs())
                    - TimerResolution.drcj();
                double @if =
                    @do.TotalMilliseconds;
                expiryTimer.Change(System.Math.Max(0, (int)@if), 0);
                return;
            }
            // The debug logs below only describe the state; the outcome depends solely on whether
            // any key was seen.
            bool p =
                GetKeys() == null
                || GetKeys().Count == 0;
            if (p)
            {
                bool w =
                    pendingKeys.Count == 0;
                if (w)
                {
                    Microsoft.Extensions.Logging.ILogger
                        @or = dloc();
                    if (@or != null)
                    {
                        Microsoft.Extensions.Logging.LoggerExtensions.LogDebug(@or, djf.aqjz(262061050));
                    }
                }
            }
            else
            {
                bool @as = AllKeysSeen();
                if (@as)
                {
                    Microsoft.Extensions.Logging.ILogger
                        @add = dloc();
                    if (@add != null)
                    {
                        Microsoft.Extensions.Logging.LoggerExtensions.LogDebug(@add, djf.aqjz(2064528048));
                    }
                }
                else
                {
                    Microsoft.Extensions.Logging.ILogger
                        @and = dloc();
                    if (@and != null)
                    {
                        Microsoft.Extensions.Logging.LoggerExtensions.LogDebug(@and, djf.aqjz(1639720233));
                    }
                }
            }
            // Any seen key yields Completed, even if some expected keys never arrived; no seen
            // keys yields TimedOut.
            bool by =
                pendingKeys.Count > 0;
            if (by)
            {
                dlol(ActionKind.Completed);
            }
            else
            {
                Microsoft.Extensions.Logging.ILogger
                    @for = dloc();
                if (@for != null)
                {
                    Microsoft.Extensions.Logging.LoggerExtensions.LogDebug(@for, djf.aqjz(804332586));
                }
                dlol(ActionKind.TimedOut);
            }
        }
    }

    /// <summary>
    /// When expected keys are set, only an exact key match is accepted. Otherwise, the rule depends
    /// on the mode from aqsx().dtfc(), and any mode other than Vpw, Pwm, Serial or Can accepts
    /// nothing.
    /// </summary>
    private bool IsExpectedResponse(ConnectionState a)
    {
        HandshakeReply d;
        CacheStore h;
        BatchKey p;
        bool w =
            GetKeys() != null
            && GetKeys().Count > 0;
        if (w)
        {
            foreach (BatchKey y in GetKeys())
            {
                bool @as =
                    a.__n34ab19d3f6f86ad139758c74() == y;
                if (@as)
                {
                    return true;
                }
            }
            return false;
        }
        // For Vpw, Pwm and Serial, an entry is accepted when its __n1774d5944b933d14be066c19()
        // value is 240 or 241, or when it is a CacheStore with dzds() 0, drri() 3 and dzdu() equal
        // to Reply.
        bool by =
            aqsx().dtfc() == ActiveKey.Vpw
            || aqsx().dtfc() == ActiveKey.Pwm
            || aqsx().dtfc() == ActiveKey.Serial;
        if (by)
        {
            bool @do =
                a.__n1774d5944b933d14be066c19() == 240
                || a.__n1774d5944b933d14be066c19()
                == 241;
            if (@do)
            {
                return true;
            }
            h =
                a as CacheStore;
            bool @if =
                h != null
                && (int)h.dzds() == 0
                && h.drri() == 3
                && h.dzdu()
                == CacheStore.qdt.Reply;
            if (@if)
            {
                return true;
            }
        }
        bool @in =
            aqsx().dtfc() == ActiveKey.Can;
        if (@in)
        {
            d =
                a as HandshakeReply;
            bool @is =
                d != null;
            if (@is)
            {
                // A Standard reply is accepted when the value lies between 2024 and 2031
                // inclusive, so 2031 passes and 2032 fails.
                bool on =
                    d.__na42c08b7b26b326dd73e60c7()
                    == LogLevel2.Standard
                    && d.__na42c08b7b26b326dd73e60c7()
                    >= 2024
                    && !(
                        d.__na42c08b7b26b326dd73e60c7()
                        > 2031
                    );
                if (on)
                {
                    return true;
                }
                // An Extended reply is accepted when the value masked with 4294901760 equals
                // 416940032 and bits 8 to 15 hold 240 or 241. For example, 416940032 + 241 × 256 =
                // 417001728 passes, while 416940032 + 242 × 256 fails.
                bool @or =
                    d.__na42c08b7b26b326dd73e60c7()
                    == LogLevel2.Extended
                    && (
                        d.__na42c08b7b26b326dd73e60c7()
                        & 4294901760L
                    )
                    == 416940032L
                    && (
                        (
                            d.__na42c08b7b26b326dd73e60c7()
                            & 65280
                        )
                        >> 8
                        == 240
                        || (
                            d.__na42c08b7b26b326dd73e60c7()
                            & 65280
                        )
                        >> 8
                        == 241
                    );
                if (@or)
                {
                    return true;
                }
                // An Extended reply is also accepted when the entry's own
                // __n1774d5944b933d14be066c19() value is 240 or 241.
                bool @add =
                    d.__na42c08b7b26b326dd73e60c7()
                    == LogLevel2.Extended
                    && (
                        a.__n1774d5944b933d14be066c19()
                        == 240
                        || a.__n1774d5944b933d14be066c19()
                        == 241
                    );
                if (@add)
                {
                    return true;
                }
            }
            else
            {
                // An entry that is not a HandshakeReply is tested on its key's cngm() against the
                // same range and mask rules, without the Standard or Extended check, and then on
                // the 240/241 value.
                p =
                    a.__n34ab19d3f6f86ad139758c74();
                bool @and =
                    p.cngm() >= 2024L
                    && p.cngm() <= 2031L;
                if (@and)
                {
                    return true;
                }
                bool @for =
                    (p.cngm() & 4294901760L)
                    == 416940032L
                    && (
                        (p.cngm() & 65280)
                        >> 8
                        == 240
                        || (p.cngm() & 65280)
                        >> 8
                        == 241
                    );
                if (@for)
                {
                    return true;
                }
                bool @get =
                    a.__n1774d5944b933d14be066c19()
                    == 240
                    || a.__n1774d5944b933d14be066c19()
                    == 241;
                if (@get)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// The base handler runs in every case. ClearPending is called first only when dwpf accepts the
    /// message's value and the message is an accepted HandshakeReply.
    /// </summary>
    protected sealed override void HandleMessage(
        EventBus a,
        ChangeInfo b
    )
    {
        bool d =
            Inspector.dwpf(b.__n6495ab8fc52e779f50129a63());
        if (d)
        {
            HandshakeReply g =
                b as HandshakeReply;
            bool h =
                g != null && IsExpectedResponse(g);
            if (h)
            {
                ClearPending();
            }
        }
        base.HandleMessage(a, b);
    }

    /// <summary>
    /// Applies the same acceptance rules as the reply check in HandleMessage.
    /// </summary>
    protected sealed override bool IsRelevantEntry(
        ConnectionState a
    )
    {
        bool b = IsExpectedResponse(a);
        return b;
    }

    /// <summary>
    /// Stores the first entry for each key; a repeat logs a warning and the original value is kept.
    /// The key reaches AddPending either way, and AddPending ignores repeats.
    /// </summary>
    protected sealed override void RegisterEntry(
        ConnectionState a
    )
    {
        bool b = !dlny.cogi.ContainsKey(
            a.__n34ab19d3f6f86ad139758c74()
        );
        if (b)
        {
            // The stored value is one element of the key, cast to jt: index 2 when dwpf accepts
            // the mode, otherwise the last element. For a key [k0, k1, k2, k3], that is k2 or k3.
            // The first case needs at least 3 elements and the second at least 1.
            bool d = Inspector.dwpf(
                aqsx().dtfc()
            );
            if (d)
            {
                dlny.cogi.Add(
                    a.__n34ab19d3f6f86ad139758c74(),
                    new ValueHolder<T0>(
                        (jt)a.__n34ab19d3f6f86ad139758c74()[
                            2
                        ]
                    )
                );
            }
            else
            {
                dlny.cogi.Add(
                    a.__n34ab19d3f6f86ad139758c74(),
                    new ValueHolder<T0>(
                        (jt)a.__n34ab19d3f6f86ad139758c74()[
                            a.__n34ab19d3f6f86ad139758c74().Length
                            - 1
                        ]
                    )
                );
            }
        }
        else
        {
            Microsoft.Extensions.Logging.ILogger g =
                dloc();
            if (g != null)
            {
                Microsoft.Extensions.Logging.LoggerExtensions.LogWarning(g, djf.aqjz(1208839311));
            }
        }
        AddPending(a.__n34ab19d3f6f86ad139758c74());
    }

    /// <summary>
    /// This only defers to the base; the pendingKeys list is not cleared here.
    /// </summary>
    protected sealed override void ClearPending()
    {
        base.ClearPending();
    }

    /// <summary>
    /// Adds the key once. When expected keys are set, Completed is reported as soon as all of them
    /// are seen, without waiting for the timer. With no expected keys, completion is left to the
    /// timer callback.
    /// </summary>
    protected void AddPending(BatchKey a)
    {
        lock (syncRoot)
        {
            bool g = !pendingKeys.Contains(a);
            if (g)
            {
                pendingKeys.Add(a);
            }
            bool h =
                GetKeys() != null
                && GetKeys().Count > 0;
            if (h)
            {
                bool p = AllKeysSeen();
                if (p)
                {
                    dlol(ActionKind.Completed);
                }
            }
        }
    }

    /// <summary>
    /// Cancels any pending expiry while holding the lock, before the base shutdown runs.
    /// </summary>
    protected sealed override void Shutdown()
    {
        lock (syncRoot)
        {
            expiryTimer.Change(-1, 0);
        }
        base.Shutdown();
    }
}
