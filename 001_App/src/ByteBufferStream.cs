/// <summary>
/// Reader over a SourceData whose constructor sizes a byte buffer from the source and starts
/// reading at position zero.
/// </summary>
internal sealed class ByteBufferStream : SourceReader
{
    private readonly fpg value;

    public ByteBufferStream(SourceData source, fpg value)
    {
        this.Source = source;
        this.value = value;
        this.Buffer = new byte[source.__n05e0d3196026db5ec0afc77c()];
        this.Position = 0;
    }
}
