/// <summary>
/// A second process-wide ServiceLocator slot, kept separate from ActiveConfig's.
/// </summary>
internal static class CurrentProfile
{
	public static ServiceLocator Locator;
}
