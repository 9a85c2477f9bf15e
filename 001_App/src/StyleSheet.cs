/// <summary>
/// Names repeat, so a search by name finds only the first index of each.
/// </summary>
internal sealed class StyleSheet : RequestBase2
{
	/// <summary>
	/// 21 entries; headerOrder must be read against this exact order and count.
	/// </summary>
	private static readonly string[] headerNames = new string[21] { "Expect", "Accept", "Accept-Language", "Accept-Language", "Accept-Encoding", "Accept-Encoding", "Accept-Encoding", "Accept-Encoding", "Accept-Encoding", "Accept-Encoding", "Accept-Encoding", "User-Agent", "User-Agent", "User-Agent", "User-Agent", "User-Agent", "Warning", "Warning", "Warning", "Warning", "Warning" };

	private static readonly int[] headerOrder;
}
