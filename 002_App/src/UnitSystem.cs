/// <summary>
/// The unit system values are shown in (the settings dialog's Imperial/Metric/None choice;
/// Native keeps a channel's own units).
/// </summary>
internal enum UnitSystem
{
	None,
	Native,
	Metric,
	Imperial
}
