/// <summary>
/// Base of the string collections (OptionalFlagSet, OptionalValueSet, ResponseWaiter). The class
/// is not in the tree; those callers use none of its members.
/// </summary>
internal abstract class CollectionBase<T>
{
}
