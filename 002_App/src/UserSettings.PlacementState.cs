/// <summary>
/// The user's saved settings. This part holds the window style the settings dialog and the main
/// window choose between.
/// </summary>
internal sealed partial class UserSettings
{
	internal enum PlacementState
	{
		None,
		Basic,
		CoolRetro,
		Single,
		Tabbed
	}
}
