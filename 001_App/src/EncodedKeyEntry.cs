/// <summary>
/// Stores an object identifier and a byte array exactly as given, keeping the array reference with
/// no checks.
/// </summary>
internal sealed class EncodedKeyEntry : EncodableBase, IStreamLoader, IStreamSink
{
    private readonly ObjectIdentifier _oid;
    private readonly byte[] _data;

    public EncodedKeyEntry(ObjectIdentifier oid, byte[] data)
    {
        _oid = oid;
        _data = data;
    }
}
