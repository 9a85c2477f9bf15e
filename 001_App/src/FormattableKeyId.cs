/*
 * A formatted label for a packet that carries a packet tag and a version, and formats itself one
 * field at a time or as a combined summary.
 */
using System;

internal sealed class FormattableKeyId : FormattedLabel
{
    public readonly PacketKind PacketTag;
    public readonly byte Version;

    public FormattableKeyId(string name, LabelStyle style, PacketKind packetTag, byte version)
        : base(name, CursorTable.Packet, style)
    {
        PacketTag = packetTag;
        Version = version;
    }

    public override string ToString()
    {
        return ToString(LookupTables4.Get(469774221), null);
    }

    /// <summary>
    /// If the provider returns an ICustomFormatter for this type, that formatter is used first.
    /// </summary>
    public override string ToString(string format, IFormatProvider provider)
    {
        if (provider != null)
        {
            if (provider.GetFormat(GetType()) is ICustomFormatter formatter)
            {
                return formatter.Format(format, this, provider);
            }
        }

        // Each recognised format code returns one part only: the label, the numeric tag, the
        // description, the flags, the packet kind name or the version.
        if (format == StringResolver2.Get(-1667195265))
        {
            return GetLabel();
        }
        if (format == StringResolver2.Get(-1667195377))
        {
            return ((byte)PacketTag).ToString();
        }
        if (format == StringResolver2.Get(-1666974109))
        {
            return GetDescription();
        }
        if (format == StringResolver2.Get(-1667195385))
        {
            return FlagNames.Format(Flags);
        }
        if (format == StringResolver2.Get(-1667195369))
        {
            return PacketKindNames.GetName(PacketTag);
        }
        if (format == StringResolver2.Get(-1667195361))
        {
            return Version.ToString();
        }

        // Any other format builds a summary of the label and tag. The description is added only if
        // it is non-empty and the flags only if they are non-zero, and then the kind name and
        // version follow.
        string text = GetLabel();
        text = text + LookupTables4.Get(1030167940) + ((byte)PacketTag).ToString();
        if (!string.IsNullOrEmpty(GetDescription()))
        {
            text = text + LookupTables4.Get(853839357) + GetDescription();
        }
        if ((byte)Flags != 0)
        {
            text = text + LookupTables4.Get(2038043859) + FlagNames.Format(Flags) + LookupTables4.Get(877317153);
        }
        text = text + LookupTables4.Get(1464677551) + PacketKindNames.GetName(PacketTag);
        text = text + LookupTables4.Get(81952444) + Version.ToString() + LookupTables4.Get(684239708);
        return text;
    }
}
