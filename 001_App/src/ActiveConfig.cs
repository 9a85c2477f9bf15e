/// <summary>
/// Holds one process-wide ServiceLocator that any code may read or replace.
/// </summary>
internal static class ActiveConfig
{
	public static ServiceLocator Locator;
}
