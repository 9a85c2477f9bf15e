/// <summary>
/// Stores the packet next to the handler given to the base. The packet is not null-checked.
/// </summary>
internal sealed class PublicKeySessionEntry : ZipArchiveBase
{
    private readonly PublicKeyEncryptedPacket _packet;

    internal PublicKeySessionEntry(PublicKeyEncryptedPacket packet, LinkedHandler handler) : base(handler)
    {
        _packet = packet;
    }
}
