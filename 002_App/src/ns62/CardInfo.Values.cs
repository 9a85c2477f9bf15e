using System.Collections.Generic;

namespace ns62
{
	internal sealed partial class CardInfo
	{
		/// <summary>
		/// The item's title and the category it is filed under (names from the top down,
		/// separated by '/').
		/// </summary>
		internal string Title = string.Empty;

		internal string Category = string.Empty;

		/// <summary>
		/// Where the setting lies (Address), its bytes (ByteCount, most significant first) and its
		/// choices: each stored number with its name.
		/// </summary>
		internal uint Address;

		internal int ByteCount = 1;

		internal readonly List<KeyValuePair<uint, string>> Choices = new List<KeyValuePair<uint, string>>();
	}
}
