internal sealed class Envelope : IdentifiedObject
{
    private readonly AccessMode accessMode;
    private readonly ByteBlob content;

    public Envelope(byte[] data)
    {
        // A null access mode means none was given. The overload that takes a mode resolves it
        // through AccessMode.baon.
        accessMode = null;
        content =
            DefaultSource3
            .dvbz(data);
    }

    public Envelope(int mode, byte[] data)
    {
        accessMode =
            AccessMode
            .baon(mode);

        content =
            DefaultSource3
            .dvbz(data);
    }
}
