/// <summary>
/// Entry of IntegerSet's per-key lists. The type is not in the tree; IntegerSet uses none of its
/// members.
/// </summary>
internal class Record
{
}
