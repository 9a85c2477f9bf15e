sealed class ValueHolder8 : TableAccessor
{
    private readonly IChannelFilter filter;

    public ValueHolder8(IChannelFilter settings)
    {
        filter = settings;
    }
}
