/// <summary>
/// Holds three state handles and passes the construction work, with its three strings, to a call on
/// the thread-static factory.
/// </summary>
internal sealed class CallDispatch
{
	public CallDispatch(string first, string second, string third)
	{
		this.Initialize(first, second, third);
	}

	private void Initialize(string first, string second, string third)
	{
		// The argument array puts this instance first, then the three strings in constructor
		// order.
		ThreadStaticStreamFactory.Acquire().dzgj(ThreadStaticStreamFactory.bpfg(), "j0Z2$ZEpdD", new object[] { this, first, second, third });
	}

	private readonly StateHandle firstHandle;

	private readonly StateHandle secondHandle;

	private readonly StateHandle thirdHandle;
}
