/// <summary>
/// Channel that holds one scoped wrapper.
/// </summary>
internal sealed class DataChannel : ChannelBase2
{
	private ScopedWrapper wrapper;
}
