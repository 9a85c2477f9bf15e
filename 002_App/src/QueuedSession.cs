using Microsoft.Extensions.Logging;
using System;
using System.Threading;

/// <summary>
/// Base for a CAN session. It sends Address followed by Payload, then waits for replies from the
/// Acknowledged id. A first byte of 0xFF counts as data, and 0xFE counts as a failure.
/// </summary>
abstract class QueuedSession<TResult> : ServiceStarter<TResult>
{
    public readonly byte Address;
    private ClientDescriptor header;
    private TaggedId sequence;
    private TaggedId acknowledged;
    private int delay;
    protected byte[] Payload;
    private readonly Timer timer;
    private readonly Object syncRoot = new Object();
    private DateTime lastActivity;

    protected QueuedSession(byte address)
    {
        // Zero is rejected because Address is the first byte of every frame this session sends.
        if (address == 0)
            throw new ArgumentOutOfRangeException();

        Address = address;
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

    public TaggedId GetSequence()
    {
        return sequence;
    }

    public void SetSequence(TaggedId value)
    {
        sequence = value;
    }

    public TaggedId GetAcknowledged()
    {
        return acknowledged;
    }

    public void SetAcknowledged(TaggedId value)
    {
        acknowledged = value;
    }

    public int GetDelay()
    {
        return delay;
    }

    public void SetDelay(int value)
    {
        delay = value;
    }

    protected DateTime GetLastActivity()
    {
        lock (syncRoot)
            return lastActivity;
    }

    protected override bool ValidateStart()
    {
        if (GetHeader() == null || GetHeader().gbuh() == 0)
            throw new Exception(ByteTables9.bews(1108663463));

        // Only plain CAN or CanExtended are accepted. OnResume throws NotSupportedException for
        // any other mode.
        if (GetHeader().gbuh() != AccessFlags.Can && GetHeader().gbuh() != AccessFlags.CanExtended)
            throw new Exception(ByteTables9.bews(380165428));

        if (GetSequence() == 0 && GetSequence() == Category.None)
            throw new Exception(ByteTables9.bews(1172987434));

        if (GetAcknowledged() == 0 && GetAcknowledged() == Category.None)
            throw new Exception(ByteTables9.bews(527501023));

        // A positive retry count must be larger than the delay. For example, a retry count of 1000
        // with a delay of 200 passes.
        if (GetRetryCount() > 0 && GetRetryCount() <= GetDelay())
            throw new Exception(ByteTables9.bews(1422425798));

        // MinValue means no reply has arrived yet. The timer callback uses this value to decide
        // whether the session timed out.
        lastActivity = DateTime.MinValue;
        return base.ValidateStart();
    }

    protected sealed override bool OnResume()
    {
        // The frame is Address followed by Payload. For example, Address 0x22 with Payload { 0x01,
        // 0x02 } gives { 0x22, 0x01, 0x02 }.
        byte[] packetData = BufferUtil.egtq(new byte[][] { new byte[] { Address }, Payload });

        Packet3 packet;

        if (GetHeader().gbuh() == AccessFlags.Can)
        {
            AccessFlags packetState = GetHeader().gbuh();
            TaggedId packetAddress = GetSequence();
            // Ids above 0x7FF do not fit in 11 bits, so they are sent as 29-bit ids. For example,
            // 0x7E0 is sent as 11-bit and 0x800 as 29-bit.
            HashAlgorithm packetCanIdType = packetAddress.brvm() > 0x7FF ? HashAlgorithm.Id29Bit : HashAlgorithm.Id11Bit;
            packet = new PayloadMessage(ConnectionContext.Transmit, packetState, packetCanIdType, GetSequence().brvm(), packetData);
        }
        else if (GetHeader().gbuh() == AccessFlags.CanExtended)
        {
            fcd packet2 = new fcd(ConnectionContext.Transmit, packetData, 0);
            packet2.bapg(GetSequence());
            packet2.__n7af00b316a52f87babcd3f3f(AccessFlags.CanExtended);
            packet = packet2;
        }
        else
            throw new NotSupportedException();

        // The sent frame is recorded before transmission, so the result holds the request as well
        // as its replies.
        result.acta.Add(packet);
        GetTarget().TryAdvance(packet, edfa);

        // The timer is armed only after sending, so the delay is measured from transmission.
        if (GetRetryCount() != 0 && GetDelay() > 0)
            timer.Change(GetDelay(), 0);

        return true;
    }

    private void OnTimerElapsed(object? state)
    {
        lock (syncRoot)
        {
            // Without any reply, the session finishes as TimedOut. If a reply has arrived, nothing
            // happens here and the session stays open.
            if (lastActivity == DateTime.MinValue)
            {
                GetLogger()?.LogDebug(ByteTables9.bews(301671436));
                Finish(RequestResultCode.TimedOut);
                return;
            }
        }
    }

    protected sealed override void OnStartEvent(ByteSource2 container, IContextHolder packet)
    {
        // Start events matching the acknowledged id also refresh activity, so the timer does not
        // report a timeout.
        if (BufferFormatter.gafd(packet.__n7af00b316a52f87babcd3f3f()) && (packet as DataPacket)?.__na6483f706989a60ad19be48b().Equals(GetAcknowledged()) == true)
            TouchActivity();

        base.OnStartEvent(container, packet);
    }

    protected sealed override void OnUpdateEvent(IObservableState processContext, Packet3 packet)
    {
        // Process only messages that were sent by address that peer subscribed to.
        if (packet.__na6483f706989a60ad19be48b() != null && packet.__na6483f706989a60ad19be48b().Length >= 1 && packet.__na6483f706989a60ad19be48b().Equals(GetAcknowledged()))
        {
            // Response
            if (packet.__na6483f706989a60ad19be48b()[0] == 0xFF)
            {
                TouchActivity();
                result.acta.Add(packet);
                HandleData(packet);
            }
            // Error response
            else if (packet.__na6483f706989a60ad19be48b()[0] == 0xFE)
            {
                TouchActivity();
                result.acta.Add(packet);
                HandleFailure(packet);
            }
        }

        base.OnUpdateEvent(processContext, packet);
    }

    protected abstract void HandleData(Packet3 packet);

    protected abstract void HandleFailure(Packet3 packet);

    protected void TouchActivity()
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

    protected sealed override void OnStopped()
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
