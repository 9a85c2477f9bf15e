/// <summary>
/// Packet settings preset to channel 1, Framed mode, Extended kind, block size 16 and payload
/// maximum 254, enabled by default.
/// </summary>
internal sealed class ProtocolOptions : PacketSettings
{
    public byte[] Payload;
    public bool Enabled = true;

    public ProtocolOptions()
    {
        Channel = 1;
        Mode = PacketSettings.TransferMode.Framed;
        Kind = PacketSettings.PacketKind.Extended;
        BlockSize = 16;
        MaxPayload = 254;
    }
}
