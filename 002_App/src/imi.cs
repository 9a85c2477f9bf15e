using Microsoft.Extensions.Logging;
using System;
using System.Threading;

/// <summary>
/// Base for a request/response session that times out. A reply whose first byte is Tag + 0x40
/// counts as success, and a reply of 0x7F followed by Tag counts as an error.
/// </summary>
abstract class TimeoutSession<TResult> : ServiceStarter<TResult>
{
    public readonly byte Tag;
    private ClientDescriptor header;
    private int delay;
    private byte[] payload;
    private readonly Timer timer;
    private readonly Object syncRoot = new Object();
    private DateTime lastActivity;
    public TaggedId Sequence = new TaggedId(Category.Default);

    protected TimeoutSession(byte address)
    {
        // Zero is rejected because the response check compares against Tag + 0x40 and the error
        // check compares against Tag.
        if (address == 0)
            throw new ArgumentOutOfRangeException();

        Tag = address;
        // The timer is created disarmed. OnResume arms it only when both the retry count and the
        // delay are non-zero.
        timer = new Timer(OnTimerElapsed, null, Timeout.Infinite, 0);
    }

    public ClientDescriptor GetHeader()
    {
        return header;
    }

    public void SetHeader(ClientDescriptor value)
    {
        header = value;
    }

    public int GetDelay()
    {
        // The effective delay is the stored value plus CounterBase.fsvm(). Both ValidateStart and
        // the timer therefore see the sum, never the raw setting.
        return delay + CounterBase.fsvm();
    }

    public void SetDelay(int value)
    {
        delay = value;
    }

    public byte[] GetPayload()
    {
        return payload;
    }

    protected void SetPayload(byte[] value)
    {
        payload = value;
    }

    protected DateTime GetLastActivity()
    {
        lock (syncRoot)
            return lastActivity;
    }

    protected override bool ValidateStart()
    {
        if (GetHeader() == null || GetHeader().gbuh() == 0)
            throw new Exception(KeyMaterialTables7.bqgo(603128945));

        // Only the Primary, Secondary, KLine and Auxiliary access modes are accepted here.
        if (GetHeader().gbuh() != AccessFlags.Primary && GetHeader().gbuh() != AccessFlags.Secondary && GetHeader().gbuh() != AccessFlags.KLine && GetHeader().gbuh() != AccessFlags.Auxiliary)
            throw new Exception(KeyMaterialTables7.bqgo(236363189));

        // A positive retry count must be larger than the effective delay. For example, with a
        // retry count of 1000 and an effective delay of 200 the check passes, but with a retry
        // count of 150 it throws.
        if (GetRetryCount() > 0 && GetRetryCount() <= GetDelay())
            throw new Exception(KeyMaterialTables7.bqgo(1064187519));

        // MinValue means no reply has arrived yet. The timer callback uses this value to decide
        // whether the session timed out.
        lastActivity = DateTime.MinValue;
        return base.ValidateStart();
    }

    protected override bool OnResume()
    {
        if (GetRetryCount() != 0 && GetDelay() > 0)
            timer.Change(GetDelay(), 0);

        return true;
    }

    private void OnTimerElapsed(Object state)
    {
        lock (syncRoot)
        {
            // No reply of any kind arrived before the timer fired, so the session finishes as
            // TimedOut. Once any reply has arrived, the subclass decides through OnTimedOut.
            if (lastActivity == DateTime.MinValue)
            {
                GetLogger()?.LogDebug(KeyMaterialTables7.bqgo(669412628));
                Finish(RequestResultCode.TimedOut);
                return;
            }
        }

        // This is called outside the lock, so the subclass handler does not run while syncRoot is
        // held.
        OnTimedOut();
    }

    protected abstract void OnTimedOut();

    protected sealed override void OnUpdateEvent(IObservableState processContext, Packet3 packet)
    {
        // Process only messages that were sent by address that peer subscribed to.
        if (packet.__na6483f706989a60ad19be48b() != null && packet.__na6483f706989a60ad19be48b().Length >= 1 && IsAcceptedPacket(packet))
        {
            // Response
            if (packet.__na6483f706989a60ad19be48b()[0] == Tag + 0x40)
            {
                TouchActivity();
                result.acta.Add(packet);
                HandleResponse(packet);
            }
            // Error response
            else if (packet.__na6483f706989a60ad19be48b().Length >= 3 && packet.__na6483f706989a60ad19be48b()[0] == 0x7F && packet.__na6483f706989a60ad19be48b()[1] == Tag)
            {
                TouchActivity();
                result.acta.Add(packet);

                // Code 0x78 is still recorded and still refreshes activity, but it is not passed
                // to HandleError, so the session keeps waiting.
                if (packet.__na6483f706989a60ad19be48b()[2] != 0x78)
                    HandleError(packet);
            }
            // Special case.
            else if (Tag == 0x36 && packet.__na6483f706989a60ad19be48b()[0] == 0x99)
            {
                TouchActivity();
                result.acta.Add(packet);
                HandleResponse(packet);
            }
        }

        // The base class always sees the packet, whether or not it matched.
        base.OnUpdateEvent(processContext, packet);
    }

    protected abstract bool IsAcceptedPacket(Packet3 packet);

    protected abstract void HandleResponse(Packet3 packet);

    protected abstract void HandleError(Packet3 packet);

    protected virtual void TouchActivity()
    {
        lock (syncRoot)
        {
            lastActivity = TimerResolution.fwai();
        }
    }

    protected void MarkSucceeded()
    {
        lock (syncRoot)
            Finish(RequestResultCode.Succeeded);
    }

    protected override void OnStopped()
    {
        lock (syncRoot)
        {
            // Disarming the timer under the lock keeps it from being changed while OnTimerElapsed
            // is checking lastActivity.
            timer.Change(Timeout.Infinite, 0);
        }

        base.OnStopped();
    }
}

sealed class BoundedBlock : ProviderBase
{
    private readonly int address;

    public BoundedBlock(NonNullHolder connectionContext, CurveKey protocolChannel, int physicalAddress) : base(connectionContext, protocolChannel)
    {
        // The message is built from the formatted address and a cached string, and the exception
        // also carries a parameter name.
        if (!RangeValidator.gdpi(physicalAddress))
            throw new ArgumentException(RangeValidator.gdph(physicalAddress) + StringCache.LookupString(-1644910693), StringCache.LookupString(-1644910713));

        address = physicalAddress;
    }
}
