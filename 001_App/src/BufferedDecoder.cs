/// <summary>
/// Decoder built on a host configuration that also keeps its decoder settings, a byte buffer and a
/// key-exchange reader.
/// </summary>
internal sealed class BufferedDecoder : DecoderBase {
    private static readonly int[] lookup;
    protected readonly DecoderSettings settings;
    protected byte[] Buffer;
    protected KeyExchangeData Reader;

    public BufferedDecoder(HostConfig config, DecoderSettings settings) : base(config) {
        this.settings = settings;
    }
}
