namespace ns34
{
	internal sealed partial class FlagEntryB
	{
		/// <summary>
		/// The item's title and the category it is filed under (names from the top down,
		/// separated by '/').
		/// </summary>
		internal string Title = string.Empty;

		internal string Category = string.Empty;

		/// <summary>
		/// Where the value lies (uint_0) and its bytes (int_1, unsigned, most significant first);
		/// it is the stored number times double_0 plus double_1, in the unit string_0.
		/// </summary>
		internal uint Address;

		internal int ByteCount = 1;

		internal double Scale = 1.0;

		internal double Offset;

		internal string Unit = string.Empty;
	}
}
