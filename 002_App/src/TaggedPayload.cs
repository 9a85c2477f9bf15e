internal sealed class TaggedPayload : ReplyParser<byte[]>
{
    public byte Header;
    public byte[] Data;
    public byte Footer;
    /// <summary>
    /// Parser type 39 retries up to 1000 times, the same count as BinaryPayload.
    /// </summary>
    public TaggedPayload()
        : base(39)
    {
        SetRetryCount(1000);
    }
}
