/// <summary>
/// ConditionalHandler of string whose nested state pairs a client and a buffer with an
/// AutoResetEvent completion signal.
/// </summary>
internal sealed class RequestSink : ConditionalHandler<string>
{
    private sealed class RequestState
    {
        public ClientDescriptor Client;
        public byte[] Buffer;
        public System.Threading.AutoResetEvent Completion;
    }
}
