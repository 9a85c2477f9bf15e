/*
 * Connection state contract: it assigns state, answers several boolean queries, sets a flag,
 * reports errors with codes, a message and an exception, and advances a step out of a total.
 */
using System;

internal interface IConnectionState
{
    void SetState(IResettable state);
    bool IsActive();
    bool CanRetry();
    bool IsClosed();
    void SetFlag(bool flag);
    void Report(short code, short detail, string message, Exception exception);
    void Advance(short step, short total);
    bool IsEmpty();
}
