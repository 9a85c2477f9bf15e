/// <summary>
/// The key usage of a ConnectionOptions16, read from its encoded bytes (missing from the tree,
/// written from its caller, which creates it with no bytes).
/// </summary>
public sealed class KeyUsageParser
{
    private readonly byte[] data;

    public KeyUsageParser(byte[] data)
    {
        this.data = data;
    }
}
