/// <summary>
/// Evaluator that stores the given channel filter, with no null check.
/// </summary>
internal sealed class ReaderWrapper3 : EvaluatorBase
{
    private readonly IChannelFilter filter;

    public ReaderWrapper3(IChannelFilter channelFilter)
    {
        filter = channelFilter;
    }
}
