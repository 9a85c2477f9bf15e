/// <summary>
/// Mutable bag of request settings; construction sets only the default algorithm and a fresh
/// property builder and leaves the other fields at their defaults.
/// </summary>
internal sealed class RequestContext
{
	internal AlgorithmId Algorithm;

	internal ResourceRef Handle;

	internal LogSink LogTarget;

	internal WrappedBox Payload;

	internal AlgorithmId DigestAlgorithm;

	internal BoxBuilder Properties;

	internal AddressResolver Sink;

	internal AttributeCollection Cursor;

	internal TimeStamp Limit;

	internal TimeStamp Issued;

	public RequestContext()
	{
		Algorithm = AlgorithmId.Default;
		Properties = new BoxBuilder();
	}
}
