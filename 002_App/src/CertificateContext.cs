/*
 * Holds a data blob together with a header and a wrapper, both stored as given, built from either
 * a ByteBlob or raw bytes.
 */
using System;

internal sealed class CertificateContext : IdentifiedObject
{
    private readonly ByteBlob data;

    private readonly UtcDateHeader header;

    private readonly RixWrapper wrapper;

    public CertificateContext(ByteBlob data, UtcDateHeader header, RixWrapper wrapper)
    {
        this.data = data ?? throw new ArgumentNullException(StringCache.LookupString(-1645093030));
        this.header = header;
        this.wrapper = wrapper;
    }

    public CertificateContext(byte[] data, UtcDateHeader header, RixWrapper wrapper)
    {
        // Converts raw bytes through DefaultSource3.FromBytes and, unlike the ByteBlob
        // constructor, does no null check of its own.
        this.data = DefaultSource3.FromBytes(data);
        this.header = header;
        this.wrapper = wrapper;
    }
}
