/// <summary>
/// Component that only stores the binding context passed at construction.
/// </summary>
internal sealed class ContextBackedComponent : ComponentBase
{
	protected readonly BindingContext backingContext;

	public ContextBackedComponent(BindingContext a)
	{
		this.backingContext = a;
	}
}
