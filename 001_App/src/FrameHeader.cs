sealed class FrameHeader : BaseNullable<byte[]> {

    /// <summary>
    /// Length and markers start at zero and null until set.
    /// </summary>
    public uint FrameLength = 0;
    public byte? StartMarker = null;
    public byte? EndMarker = null;

    /// <summary>
    /// Built with base id 35, then given its two initial values.
    /// </summary>
    public FrameHeader() : base(35) {
        dlof(1000);
        bwfq(200);
    }
}
