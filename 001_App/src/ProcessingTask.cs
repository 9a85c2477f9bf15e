/// <summary>
/// Task state with an ApiResult result, holding input and output WeakArray byte buffers.
/// </summary>
internal sealed class ProcessingTask : ProtectedStateBase<ApiResult> {
    public WeakArray<byte> InputBuffer;
    public WeakArray<byte> OutputBuffer;
}
