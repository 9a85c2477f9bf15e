/// <summary>
/// Keeps a stream client and a logger passed in at construction; neither is checked for null.
/// </summary>
internal sealed class StoreLogger
{
	private readonly StreamClientBase client;
	private readonly Microsoft.Extensions.Logging.ILogger logger;
	public StoreLogger(StreamClientBase a, Microsoft.Extensions.Logging.ILogger b)
	{
		client = a;
		logger = b;
	}
}
