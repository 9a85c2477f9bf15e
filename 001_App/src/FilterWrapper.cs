/// <summary>
/// Wraps a BitStateBase together with an on/off flag, both fixed at construction. buffer starts out
/// null.
/// </summary>
internal sealed class FilterWrapper : ItemCollection2
{
	private readonly bool isEnabled;
	private readonly BitStateBase inner;
	private ByteBuffer4 buffer;

	internal FilterWrapper(BitStateBase inner, bool isEnabled)
	{
		this.inner = inner;
		this.isEnabled = isEnabled;
	}
}
