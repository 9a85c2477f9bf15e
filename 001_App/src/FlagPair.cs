/// <summary>
/// Holds two flag values plus a bool that records whether the pair is set.
/// </summary>
internal sealed class FlagPair
{
	private bool isSet;

	private FlagValue first;

	private FlagValue second;
}
