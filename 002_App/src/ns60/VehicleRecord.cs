namespace ns60
{
	/// <summary>
	/// A vehicle as a write to it is checked (the write screen's report check takes one with the
	/// interface's records). Nothing in this build makes one.
	/// </summary>
	internal sealed class VehicleRecord
	{
	}
}
