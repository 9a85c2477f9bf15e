namespace ns37
{
	/// <summary>
	/// The definition of a command item of a category page.
	/// The item database carries it in an EditorRecord; ItemId is the id of the item (Holding)
	/// it defines, ushort_0 the key it is listed under and bool_0 whether that key is set.
	/// </summary>
	internal sealed partial class ColumnInfo
	{
		internal int ItemId;

		internal ushort ushort_0;

		internal bool bool_0;
	}
}
