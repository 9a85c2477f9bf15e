/// <summary>
/// Passes a flag to its base and keeps a fixed status.
/// </summary>
internal abstract class ContextualBase : FlaggedValue
{
	private readonly StatusKind status;

	internal ContextualBase(bool flag, StatusKind status)
		: base(flag)
	{
		this.status = status;
	}
}
