/// <summary>
/// Byte sink that forwards to a verifier, a sink and a handler.
/// </summary>
internal sealed partial class StreamHandler : IByteSink2
{
    private readonly ISignatureVerifier2 _verifier;
    private readonly IByteSink5 _sink;
    private readonly HandlerBase4 _handler;
    private bool _completed;

    /// <summary>
    /// None of the three collaborators is checked for null.
    /// </summary>
    public StreamHandler(ISignatureVerifier2 verifier, IByteSink5 sink, HandlerBase4 handler)
    {
        _verifier = verifier;
        _sink = sink;
        _handler = handler;
    }
}
