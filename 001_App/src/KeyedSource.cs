/// <summary>
/// Keeps a converter along with either a nullable source or a RecordSource built from raw bytes,
/// depending on which constructor is used; the other field stays null.
/// </summary>
internal class KeyedSource : SourceBase
{
    private readonly IConverter _converter;
    private NullableSource _source;
    private RecordSource _records;

    public KeyedSource(NullableSource source, IConverter converter)
    {
        _source = source;
        _converter = converter;
    }

    public KeyedSource(byte[] data, IConverter converter)
    {
        _records = new RecordSource(data);
        _converter = converter;
    }
}
