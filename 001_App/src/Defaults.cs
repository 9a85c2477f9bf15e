/// <summary>
/// Another independent locator slot, null by default.
/// </summary>
internal static class Defaults
{
	public static ServiceLocator Current;
}
