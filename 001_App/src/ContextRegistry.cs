/// <summary>
/// Separate locator slot from the other registries; assigning one does not fill the others.
/// </summary>
internal static class ContextRegistry
{
	public static ServiceLocator Current;
}
