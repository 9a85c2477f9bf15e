/// <summary>
/// Record kept in ItemRegistry3's list. The type is not in the tree; ItemRegistry3 uses none of its
/// members. A pattern template reads its bracketed name and the label that replaces it.
/// </summary>
internal class CachedRecord
{
	public string name;

	public string label;
}
