/// <summary>
/// Value kind held by ValueHolder9. The type is not in the tree; ValueHolder9 only casts 0 to it.
/// </summary>
internal enum Identifier
{
}
