sealed partial class ExportOptions2
	: OptionsBase2
{
	/// <summary>
	/// Both type bytes start at 4, and variant starts at 0.
	/// </summary>
	public byte hardwareType = 4;

	public byte softwareType = 4;

	public byte variant;

	/// <summary>
	/// Tolerance and ratio both start at -1.
	/// </summary>
	public float tolerance = -1f;

	public int upperLimit = 1000;

	public int lowSpeedMax = 1000;

	public int lowSpeedMin = 1000;

	public double ratio = -1d;

	/// <summary>
	/// Null until a caller assigns it.
	/// </summary>
	public Packet3 packet;
	public bool includeHeaders;
}
