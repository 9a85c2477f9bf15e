/// <summary>
/// An IBufferMatcher that keeps the ByteSink given to its constructor.
/// </summary>
internal sealed class ContextHolder3 : IBufferMatcher {
    private readonly ByteSink sink;

    public ContextHolder3(ByteSink sink) {
        this.sink = sink;
    }
}
