/// <summary>
/// A channel that carries items of type T; its members are not in the tree.
/// </summary>
internal interface IChannel<T>
{
}
