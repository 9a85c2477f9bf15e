/// <summary>
/// Keeps request options and a byte array obtained by passing the given bytes to HashHelper2.Clone.
/// </summary>
internal sealed class ProtectedBlob : IRequestSource
{
    internal readonly byte[] data;

    public ProtectedBlob(RequestOptions options, byte[] data) : base(false, options)
    {
        this.data = HashHelper2.Clone(data);
    }
}
