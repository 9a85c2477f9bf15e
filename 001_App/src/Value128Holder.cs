internal static class Value128Holder
{
	/// <summary>
	/// Two ulong parts together make up a 128-bit value.
	/// </summary>
	internal struct FileEntry
	{
		internal ulong Part1;

		internal ulong Part2;
	}
}
