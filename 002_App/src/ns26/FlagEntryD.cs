namespace ns26
{
	/// <summary>
	/// The definition of a grid item of a category page.
	/// The item database carries it in an EditorRecord; Id is the id of the item (Holding)
	/// it defines, Key the key it is listed under and IsKeySet whether that key is set.
	/// </summary>
	internal sealed partial class FlagEntryD
	{
		internal int Id;

		internal ushort Key;

		internal bool IsKeySet;
	}
}
