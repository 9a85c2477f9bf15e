using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics;
using System.Threading;

/// <summary>
/// Loader that waits for a reply carrying Code. It ends as TimedOut if the retry timer fires before
/// any related activity has been recorded.
/// </summary>
internal abstract class TimedRetryBase<T> : AsyncLoader<T> {
    protected TimedRetryBase() {
        // A due time of -1 creates the timer disarmed. A period of 0 makes each arming fire once.
        timer = new Timer(new TimerCallback(OnTimer), null, -1, 0);
    }
    protected abstract void OnTimerElapsed();
    protected abstract bool CanHandle(Message2 message);
    protected abstract void OnAccepted(Message2 message);
    protected abstract void OnNegativeReply(Message2 message);
    public StagedState GetStatus() {
        return status;
    }
    public void SetStatus(StagedState status) {
        this.status = status;
    }
    public int GetTimeout2() {
        return retryTimeout;
    }
    public void SetTimeout2(int timeout) {
        retryTimeout = timeout;
    }
    public BatchKey Key = new BatchKey(CodecOption.Standard);
    public int Code;
    protected DateTime GetLastUpdate() {
        lock (sync) {
            return lastUpdate;
        }
    }
    /// <summary>
    /// The checks run in this order and the first failure throws: status present, status Unlocked,
    /// timeouts consistent, Code in range.
    /// </summary>
    protected override bool ValidateSettings() {
        bool missingStatus = GetStatus() == null || GetStatus().dtfc() == ActiveKey.None;
        if (missingStatus) {
            throw new global::System.Exception(global::PayloadTables.abqp(1197904292)); //1197904292
        }
        bool wrongKey = !(GetStatus().dtfc() == ActiveKey.Unlocked);
        if (wrongKey) {
            throw new global::System.Exception(global::PayloadTables.abqp(1840309104)); //1840309104
        }
        // A nonzero overall timeout must exceed the retry timeout. For example, 500 over 200
        // passes and 200 over 200 fails. A zero overall timeout skips this check.
        bool badTimeout = GetTimeout() > 0 && !(GetTimeout() > GetTimeout2());
        if (badTimeout) {
            throw new global::System.Exception(global::PayloadTables.abqp(1470407150)); //1470407150
        }
        // Accepted codes are 54016–65535 and 126976–131071. For example, 60000 and 130000 pass;
        // 50000, 70000 and 140000 fail.
        bool badCode = Code < 54016 || (Code >= 65536 && Code <= 126975) || Code > 131071;
        if (badCode) {
            throw new global::System.Exception(global::PayloadTables.abqp(610172739)); //610172739
        }
		// Reset before the base validates, so activity from an earlier run cannot suppress this
		// run's timeout.
		lastUpdate = DateTime.MinValue;
		bool result = base.ValidateSettings();
        return result;
    }
    protected override bool IsReady() {
        // Armed only when the overall timeout is nonzero and the retry timeout is positive.
        // Otherwise no retry timeout ever fires.
        bool startTimer = GetTimeout() != 0 && GetTimeout2() > 0;
        if (startTimer) {
            timer.Change(GetTimeout2(), 0);
        }
        return true;
    }
    /// <summary>
    /// Runs on a thread-pool thread. With no activity recorded it completes as TimedOut. Otherwise
    /// OnTimerElapsed decides, and it is called outside the lock.
    /// </summary>
    private void OnTimer(object state) {
        lock (sync) {
            if (lastUpdate == DateTime.MinValue) {
                ILogger logger = GetLogger();
                logger?.LogDebug(global::PayloadTables.abqp(205649918), global::System.Array.Empty<object>()); //205649918
                Complete(ActionKind.TimedOut);
                return;
            }
        }
        OnTimerElapsed();
    }
    protected override void OnBeforeMessage(EventBus bus, ChangeInfo change) {
        // Broadcast replies about the same key count as activity, which keeps the timer from
        // timing out. They are not added to the results.
        bool inspected = Inspector.dwpf(change.__n6495ab8fc52e779f50129a63());
        if (inspected) {
            HandshakeReply reply = change as HandshakeReply;
            bool isBroadcast = reply != null && reply.__na42c08b7b26b326dd73e60c7() == LogLevel2.Broadcast;
            if (isBroadcast) {
                BaseHeader header = new BaseHeader(((IFrameSink)reply).__nbc7eb44ba82d6c9cde8dbb00(), ((ChangeInfo)reply).__n6495ab8fc52e779f50129a63(), reply.__na42c08b7b26b326dd73e60c7(), ((ConnectionState)reply).__n34ab19d3f6f86ad139758c74());
                bool handled = CanHandle(header);
                if (handled) {
                    bool related = false;
                    // Only codes 60160 and 60416 are compared against Key. The value 249 matches
                    // only while Key's dxfp is Standard.
                    if (header.__nd9f9870ff4db8112996e4fdb() == 60160 || header.__nd9f9870ff4db8112996e4fdb() == 60416) {
                        related = header.__n1774d5944b933d14be066c19().cngm() == Key.cngm()
                            || header.__n1774d5944b933d14be066c19().dxfp() == Key.dxfp()
                            || (Key.dxfp() == CodecOption.Standard && header.__n1774d5944b933d14be066c19() == 249);
                    }
                    if (related) {
                        RecordActivity();
                    }
                }
            }
        }
        // Every change is forwarded to the base, whether or not it counted as activity.
        base.OnBeforeMessage(bus, change);
    }
    protected override void __nb323ddf1a36ad126e9b1cabf(AppService service, Message2 message) {
        bool handled = CanHandle(message);
        if (handled) {
            // The expected code is recorded as activity and added to the results before OnAccepted
            // runs.
            bool isExpected = message.__nd9f9870ff4db8112996e4fdb() == Code;
            if (isExpected) {
                RecordActivity();
                Result.dkhk.Add(message);
                OnAccepted(message);
            }
            else {
                // 59392 is handled as a negative reply. Only first data bytes 1 to 3 are kept and
                // passed on; any other value is logged and dropped.
                bool isNegative = message.__nd9f9870ff4db8112996e4fdb() == 59392;
                if (isNegative) {
                    bool knownReason = ((ConnectionState)message).__n34ab19d3f6f86ad139758c74()[0] >= 1 && ((ConnectionState)message).__n34ab19d3f6f86ad139758c74()[0] <= 3;
                    if (knownReason) {
                        RecordActivity();
                        Result.dkhk.Add(message);
                        OnNegativeReply(message);
                    }
                    else {
                        ILogger logger = GetLogger();
                        logger?.LogWarning(global::PayloadTables.abqp(368348337) + ((ConnectionState)message).__n34ab19d3f6f86ad139758c74()[0].ToString(global::PayloadTables.abqp(1660243043)), global::System.Array.Empty<object>()); //368348337, 1660243043
                    }
                }
            }
        }
        base.__nb323ddf1a36ad126e9b1cabf(service, message);
    }
    /// <summary>
    /// Takes the same lock that OnTimer reads under, so a timeout cannot act on a stale timestamp.
    /// </summary>
    protected virtual void RecordActivity() {
        lock (sync) {
            lastUpdate = TimerResolution.drcj();
        }
    }
    /// <summary>
    /// Completes under the same lock as OnTimer, so a failure cannot interleave with the timeout
    /// check.
    /// </summary>
    protected void MarkFailed() {
        lock (sync) {
            Complete(ActionKind.Failed);
        }
    }
    /// <summary>
    /// Disarms the timer before the base finishes.
    /// </summary>
    protected override void OnFinished() {
        lock (sync) {
            timer.Change(-1, 0);
        }
        base.OnFinished();
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private StagedState status;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int retryTimeout;
    private readonly Timer timer;
    private readonly object sync = new object();
    private DateTime lastUpdate;
}
