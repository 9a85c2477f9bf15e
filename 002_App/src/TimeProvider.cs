/// <summary>
/// Mutable settings holder whose Policy starts as a UnitRatio built from ValueToken.Default.
/// </summary>
internal sealed class TimeProvider
{
	public string Title;
	public int Priority;
	public UnitRatio Policy = new UnitRatio((ActionItem)ValueToken.Default);
	public TimeProvider()
	{
	}
}
