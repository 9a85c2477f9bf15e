/// <summary>
/// Expiring int cache that is fixed at construction to a maximum of 2000, an interval of 1000 and a
/// 200 ms timeout.
/// </summary>
internal sealed class IntPresetList : ExpiringCache<int>
{
	public IntPresetList()
		: base(16)
	{
		SetMaximum(2000);
		SetInterval(1000);
		SetTimeoutMs(200);
	}
}
