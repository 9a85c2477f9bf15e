/// <summary>
/// Queued session whose failure handler wraps element 1 of the packet's array as the result and
/// then finishes with Succeeded.
/// </summary>
internal abstract class ResultOperation2<T> : QueuedSession<ValueHolder2<T>> {
    protected sealed override void HandleFailure(Packet3 packet) {
        result.bkrj = new ValueHolder2<T>((ResultValue)packet.__na6483f706989a60ad19be48b()[1]);
        Finish(RequestResultCode.Succeeded);
    }
}
