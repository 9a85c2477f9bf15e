/// <summary>
/// Binding session state with four fixed references, plus current and previous read-only entry
/// collections that can be replaced.
/// </summary>
internal sealed class SessionState2
{
	private readonly BindingRef bindingRef;

	private readonly BindingOwner owner;

	private readonly ResourceLocator resourceLocator;

	private readonly EventBroker eventBroker;

	private ReadOnlyEntryCollection entries;

	private ReadOnlyEntryCollection previousEntries;
}
