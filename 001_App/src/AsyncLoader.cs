/*
 * Runs one wait-for-reply operation against an AppService and reports how it ended. Run validates
 * settings, subscribes to the service's bus messages and responses, and lets the subclass start
 * work through IsReady. It then blocks on an event until Complete is called or the timeout runs
 * out. The handlers pass only tracked, reply-level handshake replies to override hooks, which can
 * call Complete. Result and the event are shared by Run, the handlers and Complete, and SetTarget
 * must be called before Run.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Microsoft.Extensions.Logging;

internal abstract class AsyncLoader<T> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private AppService target;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ILogger logger;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int timeout;
    protected ResultHolder<T> Result;
    protected abstract bool IsReady();
    public float Weight = -1f;
    private readonly ManualResetEventSlim finished = new ManualResetEventSlim(false);

    protected AsyncLoader() {
    }

    public AppService GetTarget() {
        return target;
    }

    public void SetTarget(AppService target) {
        this.target = target;
    }

    public ILogger GetLogger() {
        return logger;
    }

    public void SetLogger(ILogger logger) {
        this.logger = logger;
    }

    public int GetTimeout() {
        return timeout;
    }

    public void SetTimeout(int timeout) {
        this.timeout = timeout;
    }

    /// <summary>
    /// Result is replaced on each call, so handlers and hooks see the holder of the current run.
    /// </summary>
    public ResultHolder<T> Run() {
        Result = new ResultHolder<T>();
        if (!ValidateSettings()) {
            GetLogger()?.LogWarning(LogMessageResolver.Get(732539084));
            Result.Status = ActionKind.Failed;
            return Result;
        }
        // A timeout of 0 means no waiting, so handlers are attached only when a reply will be
        // awaited.
        if (GetTimeout() != 0) {
            ((EventBus)GetTarget()).AddMessageHandler(new Action<EventBus, ChangeInfo>(OnBusMessage));
            GetTarget().AddResponseHandler(new Action<AppService, ConnectionState>(OnServiceResponse));
            // Clears a signal left by an earlier Complete, which would otherwise make Wait return
            // at once.
            finished.Reset();
        }
        if (!IsReady()) {
            // Removing with a new delegate works because delegates compare equal by target and
            // method.
            if (GetTimeout() != 0) {
                ((EventBus)GetTarget()).RemoveMessageHandler(new Action<EventBus, ChangeInfo>(OnBusMessage));
                GetTarget().RemoveResponseHandler(new Action<AppService, ConnectionState>(OnServiceResponse));
            }
            GetLogger()?.LogWarning(LogMessageResolver.Get(1655448003));
            Result.Status = ActionKind.Failed;
            return Result;
        }
        // With a timeout of 0, the run ends as Completed right after IsReady succeeds.
        if (GetTimeout() == 0) {
            OnFinished();
            Result.Status = ActionKind.Completed;
            return Result;
        }
        // Wait(-1) waits without limit. For a timeout of 5000 with no Complete within five
        // seconds, Wait returns false and the run ends as TimedOut; if Complete was called, the
        // status it set, such as Cancelled, is kept.
        bool timedOut = !finished.Wait(GetTimeout());
        ((EventBus)GetTarget()).RemoveMessageHandler(new Action<EventBus, ChangeInfo>(OnBusMessage));
        GetTarget().RemoveResponseHandler(new Action<AppService, ConnectionState>(OnServiceResponse));
        if (timedOut) {
            if (GetLogger() != null && GetTimeout() != 0) {
                GetLogger()?.LogWarning(LogMessageResolver.Get(2089318359) + GetTimeout().ToString());
            }
            OnFinished();
            Result.Status = ActionKind.TimedOut;
        }
        return Result;
    }

    public void Cancel() {
        Complete(ActionKind.Cancelled);
    }

    private void OnBusMessage(EventBus bus, ChangeInfo change) {
        // Once any status other than None is set, late messages are ignored.
        if (Result.Status != ActionKind.None) {
            return;
        }
        OnBeforeMessage(bus, change);
        if (Inspector.IsTracked(change.GetKey())) {
            HandshakeReply reply = (object)change as HandshakeReply;
            if (reply != null && reply.GetLevel() == LogLevel2.Reply) {
                Message2 message = (object)reply as Message2;
                // A reply that is not already a Message2 is wrapped in a BaseHeader carrying its
                // frame, key, level and state.
                if (message == null) {
                    message = new BaseHeader(((IFrameSink)reply).GetFrame(), ((ChangeInfo)reply).GetKey(), reply.GetLevel(), ((ConnectionState)reply).GetState());
                }
                OnMessageProcessed(bus, message);
            }
        }
    }

    private void OnServiceResponse(AppService service, ConnectionState state) {
        if (Result.Status != ActionKind.None) {
            return;
        }
        OnBeforeResponse(service, state);
        if (Inspector.IsTracked(((ChangeInfo)state).GetKey())) {
            HandshakeReply reply = (object)state as HandshakeReply;
            if (reply != null && reply.GetLevel() == LogLevel2.Reply) {
                Message2 message = (object)reply as Message2;
                if (message == null) {
                    message = new BaseHeader(((IFrameSink)reply).GetFrame(), ((ChangeInfo)reply).GetKey(), reply.GetLevel(), ((ConnectionState)reply).GetState());
                }
                OnResponseProcessed(service, message);
            }
        }
    }

    /// <summary>
    /// The base check throws instead of returning false, while an override returning false makes
    /// Run report Failed without throwing. A timeout of -1 passes and means wait forever.
    /// </summary>
    protected virtual bool ValidateSettings() {
        if (GetTarget() == null) {
            throw new Exception(LogMessageResolver.Get(1133293738));
        }
        if (GetTimeout() < -1) {
            throw new Exception(LogMessageResolver.Get(1869752719));
        }
        return true;
    }

    protected virtual void OnBeforeMessage(EventBus bus, ChangeInfo change) {
    }

    protected virtual void OnBeforeResponse(AppService service, ConnectionState state) {
    }

    protected virtual void OnMessageProcessed(EventBus bus, Message2 message) {
    }

    protected virtual void OnResponseProcessed(AppService service, Message2 message) {
    }

    protected void Complete(ActionKind kind) {
        // Status is set before the event is signalled, so Run reads the final status as soon as
        // Wait returns.
        Result.Status = kind;
        finished.Set();
        OnFinished();
    }

    protected virtual void OnFinished() {
    }
}
