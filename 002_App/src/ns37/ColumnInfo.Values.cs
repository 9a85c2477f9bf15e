namespace ns37
{
	internal sealed partial class ColumnInfo
	{
		/// <summary>
		/// The item's title and the category it is filed under (names from the top down,
		/// separated by '/').
		/// </summary>
		internal string Title = string.Empty;

		internal string Category = string.Empty;

		/// <summary>
		/// The operating system the command is for, or empty.
		/// </summary>
		internal string OperatingSystem = string.Empty;
	}
}
