/// <summary>
/// Base of PaddedCipher. The type is not in the tree; PaddedCipher uses none of its members.
/// </summary>
internal abstract class StateHolder
{
}
