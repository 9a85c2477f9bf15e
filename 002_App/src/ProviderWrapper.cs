/// <summary>
/// Binds to a LimitedReadStream passed in at construction.
/// </summary>
internal sealed class ProviderWrapper : ObjectId, IBinding {
	private readonly LimitedReadStream stream;
	internal ProviderWrapper(LimitedReadStream stream)
	{
		this.stream = stream;
	}
}
