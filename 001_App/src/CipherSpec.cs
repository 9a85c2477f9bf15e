/// <summary>
/// Holds fixed sizing and round parameters plus a security level, and builds an MpiLayout from the
/// same six sizing values when constructed. The constructor is private, so the only instances are
/// the three static presets. All three share blockLength 256, rounds 5 and depth 3, and differ in
/// encoded size, the two lengths and securityBits (128, 192 and 256).
/// </summary>
internal sealed class CipherSpec : KeyBase2
{
	private CipherSpec(string name, int encodedSize, int primaryLength, int secondaryLength, int blockLength, int rounds, int depth, int securityBits)
	{
		this.name = name;
		this.encodedSize = encodedSize;
		this.primaryLength = primaryLength;
		this.secondaryLength = secondaryLength;
		this.blockLength = blockLength;
		this.rounds = rounds;
		this.depth = depth;
		this.securityBits = securityBits;
		this.layout = new MpiLayout(encodedSize, primaryLength, secondaryLength, blockLength, rounds, depth);
	}

	private readonly string name;

	private readonly int encodedSize;

	private readonly int primaryLength;

	private readonly int secondaryLength;

	private readonly int blockLength;

	private readonly int rounds;

	private readonly int depth;

	private readonly int securityBits;

	private readonly MpiLayout layout;

	public static CipherSpec Standard = new CipherSpec(StringResolver2.tec(-1666587617), 12323, 142, 134, 256, 5, 3, 128);

	public static CipherSpec Compact = new CipherSpec(StringResolver2.tec(-1666587603), 24659, 206, 199, 256, 5, 3, 192);

	public static CipherSpec Extended = new CipherSpec(StringResolver2.tec(-1666587589), 40973, 274, 264, 256, 5, 3, 256);
}
