sealed partial class ScanOptions
	: OptionsBase2
{
	public float threshold = -1f;

	/// <summary>
	/// Sizes default to the range 1000 to 3000, and threshold starts at -1.
	/// </summary>
	public int minimumSize = 1000;

	public int maximumSize = 3000;

	public ServiceOptions3.ProcessingMode scanMode = ServiceOptions3.ProcessingMode.None;
}
