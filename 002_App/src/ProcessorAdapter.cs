/// <summary>
/// Adapts a TableAccessor around a stored IBlockProcessor, accepted without a null check.
/// </summary>
internal sealed class ProcessorAdapter : TableAccessor
{
    private readonly IBlockProcessor processor;

    public ProcessorAdapter(IBlockProcessor blockProcessor)
    {
        processor = blockProcessor;
    }
}
