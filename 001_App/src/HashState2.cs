/// <summary>
/// A HashBase holding two 512-entry uint tables, a 4-byte buffer, key and IV arrays, a counter and
/// an index. The constructor leaves every field except the three arrays at its default value.
/// </summary>
internal sealed class HashState2 : HashBase
{
	private uint counter;
	private byte[] workingKey;
	private byte[] workingIv;
	private bool initialised;
	private int index;
	private readonly uint[] tableP = new uint[512];
	private readonly uint[] tableQ = new uint[512];
	private readonly byte[] buffer = new byte[4];

	public HashState2()
	{
	}
}
