/// <summary>
/// Wraps a range reader.
/// </summary>
internal sealed class ReaderWrapper5 : IdentifiedObject
{
    private readonly RangeReader _reader;

    /// <summary>
    /// The reader is kept as given, with no null check.
    /// </summary>
    internal ReaderWrapper5(RangeReader reader)
    {
        _reader = reader;
    }
}
