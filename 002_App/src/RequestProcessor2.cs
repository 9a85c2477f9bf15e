/// <summary>
/// Processes requests from a source using the given options.
/// </summary>
internal sealed partial class RequestProcessor2 : IFieldSource
{
    protected readonly NonNullHolder source;
    protected readonly CountedFlag options;
    protected readonly NamedAlgorithm handler;
    protected readonly bool isEnabled;

    public RequestProcessor2(NonNullHolder source, CountedFlag options)
    {
        this.source = source;
        this.options = options;
        // The handler and the flag are both fixed from options at construction. The handler is
        // created even when the flag is unset.
        handler = CreateHandler(options);
        isEnabled = options.IsSet();
    }
}
