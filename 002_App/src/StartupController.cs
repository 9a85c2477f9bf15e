/*
 * Runs a one-shot startup request against an observable session and reports the outcome in a
 * ValueWrapper3<T>. Start validates its inputs, subscribes two packet handlers when a wait is
 * wanted, calls the subclass's TryPrepare, then blocks on a manual-reset event until Finish
 * signals it or the timeout passes. Until a result code is set, the handlers pass every packet to
 * observation hooks. They also hand chained packets that carry a payload, as ILevelProvider, to
 * completion hooks, where a subclass can call Finish to end the wait.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using Microsoft.Extensions.Logging;

internal abstract class StartupController<T>
{
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private IObservableState session;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ILogger logger;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int timeoutMs;
    /// <summary>
    /// Replaced on every Start; its code stays at the enum default while the request is pending,
    /// which the handlers read as not finished.
    /// </summary>
    protected ValueWrapper3<T> Result;

    protected abstract bool TryPrepare();

    public float Progress = -1f;
    /// <summary>
    /// Set by Finish to release the Wait in Start.
    /// </summary>
    private readonly ManualResetEventSlim finishedEvent = new ManualResetEventSlim(false);

    protected StartupController()
    {
    }

    public IObservableState GetSession()
    {
        return session;
    }

    public void SetSession(IObservableState value)
    {
        this.session = value;
    }

    public ILogger GetLogger()
    {
        return logger;
    }

    public void SetLogger(ILogger value)
    {
        this.logger = value;
    }

    public int GetTimeoutMs()
    {
        return timeoutMs;
    }

    public void SetTimeoutMs(int value)
    {
        this.timeoutMs = value;
    }

    public ValueWrapper3<T> Start()
    {
        Result = new ValueWrapper3<T>();
        bool invalid = !ValidateSessionAndTimeout();

        if (invalid)
        {
            // The base validation throws rather than returning false, so this branch is reached
            // only through an override.
            ILogger log = GetLogger(); if (log != null) { LoggerExtensions.LogWarning(log, TokenKeyStore2.GetString(732539084)); }
            Result.Result = RequestResultCode.FailedToStart;
            return Result;
        }

        // A zero timeout means no handlers are subscribed and Start returns right after
        // TryPrepare.
        bool waits = GetTimeoutMs() != 0;

        if (waits)
        {
            ((ByteSource2)GetSession()).SubscribeRequests(HandleRequest);
            GetSession().Subscribe(HandleSessionPacket);
            // Subscribing before TryPrepare lets replies that arrive during preparation be seen,
            // and the reset clears a Set left over from an earlier run.
            finishedEvent.Reset();
        }

        bool notPrepared = !TryPrepare();

        if (notPrepared)
        {
            // Removes the subscriptions made above so a failed start leaves no handlers attached
            // to the session.
            bool subscribed = GetTimeoutMs() != 0;

            if (subscribed)
            {
                ((ByteSource2)GetSession()).UnsubscribeRequests(HandleRequest);
                GetSession().Unsubscribe(HandleSessionPacket);
            }

            ILogger log = GetLogger(); if (log != null) { LoggerExtensions.LogWarning(log, TokenKeyStore2.GetString(1655448003)); }
            Result.Result = RequestResultCode.FailedToStart;
            return Result;
        }

        bool noWait = GetTimeoutMs() == 0;

        if (noWait)
        {
            // Without a wait, success only means TryPrepare returned true; OnStopped runs at once.
            OnStopped();
            Result.Result = RequestResultCode.Succeeded;
            return Result;
        }

        // Wait returns false on timeout, and -1 blocks indefinitely; the handlers are removed in
        // both cases. For example, timeout 5000 with no Finish yields TimedOut after about five
        // seconds.
        bool timedOut = !finishedEvent.Wait(GetTimeoutMs());
        ((ByteSource2)GetSession()).UnsubscribeRequests(HandleRequest);
        GetSession().Unsubscribe(HandleSessionPacket);

        if (timedOut)
        {
            bool shouldLog = GetLogger() != null && GetTimeoutMs() != 0;

            if (shouldLog)
            {
                ILogger log = GetLogger(); if (log != null) { LoggerExtensions.LogWarning(log, TokenKeyStore2.GetString(2089318359) + GetTimeoutMs().ToString()); }
            }

            OnStopped();
            Result.Result = RequestResultCode.TimedOut;
            return Result;
        }

        // Reached only after Finish set the event, so Result already holds its code and OnStopped
        // has already run.
        return Result;
    }

    public void Abort()
    {
        // Releases a waiting Start, which then returns with Aborted.
        Finish(RequestResultCode.Aborted);
    }

    private void HandleRequest(ByteSource2 source, IContextHolder context)
    {
        // Once any code is set, late packets are ignored.
        bool finished = Result.Result != default(RequestResultCode);

        if (finished)
        {
            return;
        }

        OnRequestObserved(source, context);
        bool hasPayload = BufferFormatter.HasPayload(context.GetContext());

        if (hasPayload)
        {
            DataPacket packet = context as DataPacket;
            bool chained = packet != null && packet.GetAlgorithm() == HashAlgorithm.Chained;

            if (chained)
            {
                ILevelProvider provider = packet as ILevelProvider;
                bool missing = provider == null;

                if (missing)
                {
                    // A packet that is not itself an ILevelProvider is wrapped in a ChainedSession
                    // built from its header, context, algorithm and level.
                    provider = new ChainedSession(((BaseMessage)packet).GetHeader(), ((IContextHolder)packet).GetContext(), packet.GetAlgorithm(), ((Packet3)packet).GetLevel());
                }

                OnRequestCompleted(source, provider);
            }
        }
    }

    private void HandleSessionPacket(IObservableState state, Packet3 incoming)
    {
        bool finished = Result.Result != default(RequestResultCode);

        if (finished)
        {
            return;
        }

        OnSessionObserved(state, incoming);
        bool hasPayload = BufferFormatter.HasPayload(((IContextHolder)incoming).GetContext());

        if (hasPayload)
        {
            DataPacket packet = incoming as DataPacket;
            bool chained = packet != null && packet.GetAlgorithm() == HashAlgorithm.Chained;

            if (chained)
            {
                ILevelProvider provider = packet as ILevelProvider;
                bool missing = provider == null;

                if (missing)
                {
                    // Same wrapping as in HandleRequest.
                    provider = new ChainedSession(((BaseMessage)packet).GetHeader(), ((IContextHolder)packet).GetContext(), packet.GetAlgorithm(), ((Packet3)packet).GetLevel());
                }

                OnSessionCompleted(state, provider);
            }
        }
    }

    protected virtual bool ValidateSessionAndTimeout()
    {
        bool noSession = GetSession() == null;

        if (noSession)
        {
            throw new Exception(TokenKeyStore2.GetString(1133293738));
        }

        bool badTimeout = GetTimeoutMs() < -1;

        if (badTimeout)
        {
            throw new Exception(TokenKeyStore2.GetString(1869752719));
        }

        return true;
    }
    protected virtual void OnRequestObserved(ByteSource2 source, IContextHolder context)
    {
    }
    protected virtual void OnSessionObserved(IObservableState state, Packet3 packet)
    {
    }
    protected virtual void OnRequestCompleted(ByteSource2 source, ILevelProvider provider)
    {
    }
    protected virtual void OnSessionCompleted(IObservableState state, ILevelProvider provider)
    {
    }

    protected void Finish(RequestResultCode code)
    {
        // The code is stored before the event is set, so Start reads it once it wakes.
        Result.Result = code;
        finishedEvent.Set();
        OnStopped();
    }

    protected virtual void OnStopped()
    {
    }
}
