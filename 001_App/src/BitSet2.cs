/// <summary>
/// Holds two ulong arrays, a byte array and a ulong mask as private state.
/// </summary>
internal sealed class BitSet2
{
	private ulong[] words;

	private byte[] bytes;

	private ulong mask;

	private ulong[] buffer;
}
