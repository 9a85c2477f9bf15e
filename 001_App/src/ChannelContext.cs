/*
 * Collects a device, a protocol and a key holder into one context and prints them as a headed,
 * multi-line summary. The device and key holder are required, and the protocol may be null.
 */
using System;
using System.Text;

internal partial class ChannelContext
{
    private readonly DeviceInfo device;
    private readonly ProtocolInfo protocol;
    private readonly BaseKeyHolder keyHolder;

    public ChannelContext(DeviceInfo device, ProtocolInfo protocol, BaseKeyHolder keyHolder)
    {
        // The device is checked and stored before the key holder is checked, so a null key holder
        // still throws, and the constructor never returns a partly built object.
        if (device == null)
        {
            throw new ArgumentNullException(StringResolver2.Get(-1666580306));
        }

        this.device = device;
        this.protocol = protocol;
        if (keyHolder == null)
        {
            throw new ArgumentNullException(StringResolver2.Get(-1666580295));
        }

        this.keyHolder = keyHolder;
    }

    public override string ToString()
    {
        // Produces a header line followed by one labelled line each for the values returned by
        // GetDevice, GetProtocol and GetKeyInfo.
        StringBuilder builder = new StringBuilder(StringResolver2.Get(-1666580412));
        builder.AppendLine();
        builder.Append(StringResolver2.Get(-1666572485)).Append(GetDevice()).AppendLine();
        builder.Append(StringResolver2.Get(-1666580375)).Append(GetProtocol()).AppendLine();
        builder.Append(StringResolver2.Get(-1666572590)).Append(GetKeyInfo()).AppendLine();
        return builder.ToString();
    }
}
