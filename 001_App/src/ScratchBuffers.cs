/// <summary>
/// Holds per-instance uint arrays of 1024 and 18 entries, allocated in the constructor, alongside
/// six static uint tables.
/// </summary>
internal sealed class ScratchBuffers
{
	private static readonly uint[] Table1;
	private static readonly uint[] Table2;
	private static readonly uint[] Table3;
	private static readonly uint[] Table4;
	private static readonly uint[] Table5;
	private static readonly uint[] Table6;
	private readonly uint[] sBoxes;
	private readonly uint[] pArray;

	/// <summary>
	/// The constructor is private, so only code inside this class can create instances.
	/// </summary>
	private ScratchBuffers()
	{
		uint[] uints;
		uints = new uint[1024];
		sBoxes = uints;
		uints = new uint[18];
		pArray = uints;
	}
}
