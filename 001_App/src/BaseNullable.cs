/*
 * Runs one request-reply exchange on top of TimedSession. OnSend puts SessionTag in front of the
 * pending data, sends it under the stored BatchKey, adds the message to the result and registers
 * it with the host for Timeout. A reply is accepted when its key equals that BatchKey or the state
 * is a ValueFormat of kind Any, and a rejecting reply completes the session with a value taken
 * from its key.
 */
using System;
using Microsoft.Extensions.Logging;

internal abstract class BaseNullable<T0> : TimedSession<ValueHolder14<T0>>
{
    [field: System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private BatchKey key;

    protected BaseNullable(int code)
        : base(code)
    {
    }

    public BatchKey GetValue() => this.key;

    public void SetValue(BatchKey value) => key = value;

    protected override bool OnStart()
    {
        if (GetValue() == 0 && GetValue() == (CodecOption)(byte)0)
            throw new Exception(MessageResolver.Resolve(635542823));
        return base.OnStart();
    }

    protected sealed override bool OnSend()
    {
        var data = Base64Helper2.Concat(new[] { new byte[] { SessionTag }, GetPendingData() });
        // A failed send is logged as a warning and returns false; a null message also returns
        // false, but without a log entry.
        if (!GetState().TrySend(Transport, GetValue(), data, out var message))
        {
            GetLogger()?.LogWarning(MessageResolver.Resolve(623778454));
            return false;
        }
        if (message is null)
            return false;
        result.Messages.Add(message);
        GetHostContext().Track(message, Timeout);
        return base.OnSend();
    }

    protected sealed override void OnTimeout()
    {
    }

    protected sealed override void OnHostEvent(EventBus a, ChangeInfo b) => base.OnHostEvent(a, b);

    protected sealed override bool IsAcceptedMessage(ConnectionState a) => a.GetKey() == GetValue() || (GetState() as ValueFormat) is { Kind: ValueFormat.ValueKind.Any };

    protected sealed override void HandleReject(ConnectionState a)
    {
        // The last byte of the reply's key becomes the result's ContextId, e.g. a key ending in
        // 0x05 yields ContextId 5.
        result.Value = new ValueHolder14<T0>((ContextId)(a.GetKey()[a.GetKey().Length - 1]));
        Finish(ActionKind.Completed);
    }

    protected sealed override void RecordActivity() => base.RecordActivity();

    protected sealed override void OnFinished() => base.OnFinished();
}
