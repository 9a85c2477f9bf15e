/// <summary>
/// A kind of quantity (Command's handler of one entry); also the value kind held by ValueHolder9, which
/// starts at its default. The type is not in the tree.
/// </summary>
internal readonly struct Identifier : IUnitBase<Identifier>, INamedResource
{
}
