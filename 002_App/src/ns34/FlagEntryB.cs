namespace ns34
{
	/// <summary>
	/// The definition of a single value item of a category page.
	/// The item database carries it in an EditorRecord; int_0 is the id of the item (Holding)
	/// it defines, ushort_0 the key it is listed under and bool_0 whether that key is set.
	/// </summary>
	internal sealed partial class FlagEntryB
	{
		internal int ItemId;

		internal ushort ListKey;

		internal bool IsKeySet;
	}
}
