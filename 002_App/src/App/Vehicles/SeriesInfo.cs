namespace App.Vehicles
{
	/// <summary>
	/// The logged series a value-row editor (ns35.Form18) was opened on. The editor keeps it
	/// with its values; nothing of it is read there.
	/// </summary>
	internal sealed class SeriesInfo
	{
	}
}
