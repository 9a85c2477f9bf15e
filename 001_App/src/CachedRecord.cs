/// <summary>
/// Record kept in ItemRegistry3's list. The type is not in the tree; ItemRegistry3 uses none of its
/// members.
/// </summary>
internal class CachedRecord
{
}
