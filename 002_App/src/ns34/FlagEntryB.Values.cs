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
		/// Where the value lies (Address) and its bytes (ByteCount, unsigned, most significant first);
		/// it is the stored number times Scale plus Offset, in the unit Unit.
		/// </summary>
		internal uint Address;

		internal int ByteCount = 1;

		internal double Scale = 1.0;

		internal double Offset;

		internal string Unit = string.Empty;
	}
}
