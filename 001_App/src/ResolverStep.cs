/// <summary>
/// A MessageChannel step over ValueHolder&lt;T0&gt; tied to one BatchKey target. Its send hook
/// builds a request from aqsp and aqtb(), sends it through aqsx() to that target and, on success,
/// records the returned ConnectionState and hands it to dloa() before deferring to the base.
/// Incoming changes are matched against the target: a matching HandshakeReply triggers Cleanup, and
/// ApplyResult turns an element of the state's key into the ValueHolder&lt;T0&gt; result.
/// </summary>
internal abstract class ResolverStep<T0> : MessageChannel<ValueHolder<T0>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private BatchKey target;

    public BatchKey GetTarget() {
        return this.target;
    }

    public void SetTarget(BatchKey value) {
        this.target = value;
    }

    /// <summary>
    /// Throws when the target compares equal to both 0 and default(CodecOption), before the base
    /// check runs.
    /// </summary>
    protected override bool __nadb43fa5f5357f42c68b83b0() {
        bool isUnset = GetTarget() == 0 && GetTarget() == default(CodecOption);
        if (isUnset) {
            throw new System.Exception(kwr.clah(1844327891));
        }

        bool result = base.__nadb43fa5f5357f42c68b83b0();
        return result;
    }

    protected sealed override bool __n420a407f8bce5b8bfeca30e7() {
        // The single byte aqsp and the bytes from aqtb() are passed to Base64Helper2.cynp in that
        // order.
        byte[] request = Base64Helper2.cynp(new byte[][] {
            new byte[] { aqsp },
            aqtb()
        });
        ConnectionState state;
        // A failed send logs a warning only when dloc() returns a logger and then returns false; a
        // successful send with a null state also returns false, without logging.
        bool failed = !aqsx().__n7dd16329873652f1b63ee1c4(aqsr, GetTarget(), request, out state);
        if (failed) {
            Microsoft.Extensions.Logging.ILogger logger = dloc();
            if (logger != null) {
                Microsoft.Extensions.Logging.LoggerExtensions.LogWarning(logger, kwr.clah(1884793757));
            }

            return false;
        }

        if (state == null) {
            return false;
        }

        // Only a non-null state is added to dlny.dkba and passed to dloa() with dlnw before the
        // base hook continues.
        dlny.dkba.Add(state);
        dloa().__n117359132b310a5cb037cbbf(state, dlnw);
        return base.__n420a407f8bce5b8bfeca30e7();
    }

    protected sealed override void Reset() {
    }

    protected sealed override void OnMessage(EventBus bus, ChangeInfo change) {
        // Only a change accepted by Inspector.dwpf is checked; Cleanup runs when it is a
        // HandshakeReply whose key matches the target through cngm, and the base handler runs in
        // every case.
        if (Inspector.dwpf(change.__n6495ab8fc52e779f50129a63())) {
            HandshakeReply reply = change as HandshakeReply;
            bool matches;
            if (reply != null) {
                BatchKey key = ((ConnectionState)reply).__n34ab19d3f6f86ad139758c74();
                matches = key.cngm(GetTarget());
            } else {
                matches = false;
            }

            if (matches) {
                Cleanup();
            }
        }

        base.OnMessage(bus, change);
    }

    protected sealed override bool IsMatch(ConnectionState state) {
        // A state matches when its key equals the target or matches it through cngm; failing that,
        // any state matches while aqsx() is a ValueFormat of kind 3.
        bool sameTarget = state.__n34ab19d3f6f86ad139758c74() == GetTarget() || state.__n34ab19d3f6f86ad139758c74().cngm(GetTarget());
        if (sameTarget) {
            return true;
        }

        ValueFormat format = aqsx() as ValueFormat;
        return format != null && format.Kind == (ValueFormat.ValueKind)3;
    }

    protected sealed override void ApplyResult(ConnectionState state) {
        // Takes key element 2 when dwpf accepts aqsx().dtfc(), otherwise the last element; for a
        // five-element key that is index 4. Then dlol is called with ActionKind 4.
        if (Inspector.dwpf(aqsx().dtfc())) {
            dlny.cogi = new ValueHolder<T0>((jt)state.__n34ab19d3f6f86ad139758c74()[2]);
        } else {
            dlny.cogi = new ValueHolder<T0>((jt)state.__n34ab19d3f6f86ad139758c74()[state.__n34ab19d3f6f86ad139758c74().Length - 1]);
        }

        dlol((ActionKind)4);
    }

    protected sealed override void Cleanup() {
        base.Cleanup();
    }

    protected sealed override void Finish() {
        base.Finish();
    }
}
