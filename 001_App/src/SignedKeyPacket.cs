/*
 * Reads the next packet and keeps it only if it is a payload buffer. In strict mode, buffers that
 * carry a tag are also rejected.
 */
using System.IO;

internal sealed class SignedKeyPacket : PacketReaderBase
{
    private readonly PayloadBuffer2 payload;

    internal SignedKeyPacket(BinaryInput input, bool strict)
    {
        ParameterHolder2 packet = input.ReadPacket();
        PayloadBuffer2 buffer = packet as PayloadBuffer2;
        if (buffer == null)
        {
            // The error text includes the packet's text form, or nothing when the packet is null.
            throw new IOException(StringResolver2.Get(-1666486477) + packet?.ToString());
        }

        if (strict && buffer.HasTag())
        {
            throw new IOException(StringResolver2.Get(-1666490424) + buffer.GetTag().ToString());
        }

        payload = buffer;
    }
}
