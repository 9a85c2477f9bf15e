namespace ns45
{
	internal partial class DataSource
	{
		/// <summary>
		/// The item's title and the category it is filed under (names from the top down,
		/// separated by '/').
		/// </summary>
		internal string Title = string.Empty;

		internal string Category = string.Empty;
	}
}
