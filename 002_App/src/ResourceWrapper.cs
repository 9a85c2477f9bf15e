/// <summary>
/// Wraps one reader given at construction; the reference is kept, never replaced.
/// </summary>
internal sealed class ResourceWrapper : IExtendedSource, IBinding
{
	internal ResourceWrapper(RangeReader reader)
	{
		this.reader = reader;
	}

	private readonly RangeReader reader;
}
