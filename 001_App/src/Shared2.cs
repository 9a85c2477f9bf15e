/// <summary>
/// Independent static locator, null until assigned.
/// </summary>
internal static class Shared2
{
	public static ServiceLocator Current;
}
