/// <summary>
/// Holds one process-wide locator; it stays null until some code assigns it, so readers must handle
/// null.
/// </summary>
internal static class ObjectRegistry
{
	public static ServiceLocator Current;
}
