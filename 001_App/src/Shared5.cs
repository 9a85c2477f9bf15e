/// <summary>
/// Independent locator slot, null by default.
/// </summary>
internal static class Shared5
{
	public static ServiceLocator Current;
}
