namespace ns62
{
	/// <summary>
	/// The definition of a choice item (a list of named settings) of a category page.
	/// The item database carries it in an EditorRecord; ItemId is the id of the item (Holding)
	/// it defines, ListKey the key it is listed under and IsKeySet whether that key is set.
	/// </summary>
	internal sealed partial class CardInfo
	{
		internal int ItemId;

		internal ushort ListKey;

		internal bool IsKeySet;
	}
}
