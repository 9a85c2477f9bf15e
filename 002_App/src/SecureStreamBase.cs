/// <summary>
/// Implements IBlockCipher2 and IIndexMapper over a readonly context, two BlockLayouts, header and
/// trailer bytes and two flags. Because the class is sealed, protected acts as private.
/// </summary>
internal sealed class SecureStreamBase :
    IBlockCipher2,
    IIndexMapper
{
    protected readonly ProviderHolder Context;
    protected readonly BlockLayout PrimaryStream;
    protected readonly BlockLayout SecondaryStream;
    protected readonly byte[] HeaderBytes;
    protected readonly byte[] TrailerBytes;
    protected readonly bool IsStreaming;
    protected readonly bool IsEncrypted;
}
