/// <summary>
/// Every field is readonly, so the container is fixed once built.
/// </summary>
internal sealed class ServiceContainer : ValueEquality
{
	/// <summary>
	/// Two algorithm ids are kept, a primary and a secondary.
	/// </summary>
	private readonly AlgorithmId algorithmId;

	private readonly ResourceRef resourceRef;

	private readonly LogSink logSink;

	private readonly WrappedBox box;

	private readonly AlgorithmId secondaryAlgorithmId;

	private readonly KeyPairHolder keyPair;

	private readonly BoxCollection2 boxes;

	private readonly AddressResolver addressResolver;

	private readonly AttributeCollection attributes;
}
