using ns0;

namespace ns45
{
	/// <summary>
	/// The definition of a table item: where its values lie in a controller's memory, how they
	/// are scaled, and its axes. The item database carries it in an EditorRecord; int_0 is the
	/// id of the item (Holding) it defines, ushort_0 the key it is listed under and bool_0
	/// whether that key is set, enum116_0 the shape that picks its window.
	/// </summary>
	internal partial class DataSource
	{
		internal int int_0;

		internal ushort ushort_0;

		internal bool bool_0;

		internal ItemFormKind enum116_0;
	}
}
