namespace Options
{
	/// <summary>
	/// The diagnostic session a controller's identifiers were read in. The vehicle information
	/// panel (ns20.Control1) keeps it beside the vehicle; nothing of it is read there.
	/// </summary>
	internal sealed class DiagnosticSession
	{
	}
}
