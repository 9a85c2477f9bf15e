/// <summary>
/// Passes a TextReader to its base class and keeps an ICharSource given at construction.
/// </summary>
internal sealed class OptionsReader : TextWriterBuffer
{
    private readonly ICharSource source;

    static OptionsReader()
    {
    }

    public OptionsReader(System.IO.TextReader reader, ICharSource source) : base(reader)
    {
        this.source = source;
    }
}
