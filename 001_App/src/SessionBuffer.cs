sealed partial class SessionBuffer : SettingsBase
{
	public OptionSet Options;

	public SessionBuffer()
		: base(8)
	{
		// Base takes 8; capacity starts at 1000 and threshold at 200.
		SetCapacity(1000);
		SetThreshold(200);
	}
}
