internal sealed class ByteRingBuffer : ExpiringCache<byte> {
    /// <summary>
    /// Configured once here: 16 goes to the base, then three timing setters are called.
    /// </summary>
    public ByteRingBuffer() : base(16) {
        dlof(2000);
        aqta(1000);
        SetTimeoutMs(200);
    }
}
