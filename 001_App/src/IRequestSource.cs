/// <summary>
/// Abstract base that passes a flag to BaseKeyHolder and keeps the given AlgorithmInfo.
/// </summary>
internal abstract class IRequestSource : BaseKeyHolder
{
	internal IRequestSource(bool flag, AlgorithmInfo algorithm) : base(flag)
	{
		this.algorithm = algorithm;
	}

	private readonly AlgorithmInfo algorithm;
}
