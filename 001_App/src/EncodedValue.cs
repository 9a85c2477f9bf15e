internal sealed partial class EncodedValue : ValueEquality
{
    private readonly ByteBlob2 encoded;
    private readonly int value;

    public EncodedValue(byte[] data, int value)
    {
        encoded = KeyFactory2.FromBytes(data);
        // The stored value is whatever CheckValue returns, not the raw argument.
        this.value = CheckValue(value);
    }
}
