/*
 * A header with version, payload and signature fields, built with base code 0x002F, a retry count
 * of 1000 and a timeout of 200.
 */
using System;

internal sealed class PacketHeader3 : LocatorHandler<byte[]>
{
    public ushort Version;
    public byte[] Payload;
    public byte[] Signature;

    public PacketHeader3()
    : base(0x002F)
    {
        SetRetryCount(1000);
        SetTimeout(200);
    }
}
