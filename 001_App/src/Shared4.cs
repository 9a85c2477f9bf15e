/// <summary>
/// Independent locator slot, null by default.
/// </summary>
internal static class Shared4
{
	public static ServiceLocator Current;
}
