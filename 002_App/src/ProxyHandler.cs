/// <summary>
/// A request handler whose base gets the binding's gaxm result and the mapper; the binding, digest
/// and blob are then kept here.
/// </summary>
internal sealed class ProxyHandler : RequestHandler2
{
    private readonly ContextBinding2 binding;

    private readonly ByteBlob blob;

    internal ProxyHandler(ContextBinding2 contextBinding, ContentDigest digest, ByteBlob byteBlob, IMapper mapper)
        : base(contextBinding.gaxm(), mapper)
    {
        binding = contextBinding;
        Tracker = digest;
        blob = byteBlob;
    }
}
