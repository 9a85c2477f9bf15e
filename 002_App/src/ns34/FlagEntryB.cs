namespace ns34
{
	/// <summary>
	/// The definition of a single value item of a category page.
	/// The item database carries it in an EditorRecord; ItemId is the id of the item (Holding)
	/// it defines, ListKey the key it is listed under and IsKeySet whether that key is set.
	/// </summary>
	internal sealed partial class FlagEntryB
	{
		internal int ItemId;

		internal ushort ListKey;

		internal bool IsKeySet;
	}
}
