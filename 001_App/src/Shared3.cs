/// <summary>
/// Independent locator slot, null by default.
/// </summary>
internal static class Shared3
{
	public static ServiceLocator Current;
}
