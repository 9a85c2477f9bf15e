/// <summary>
/// Table accessor backed by a metadata reader.
/// </summary>
internal sealed class ProviderWrapper11 : TableAccessor
{
    private readonly MetadataReaderBase _reader;

    /// <summary>
    /// The reader is stored as given, with no null check.
    /// </summary>
    public ProviderWrapper11(MetadataReaderBase reader)
    {
        _reader = reader;
    }
}
