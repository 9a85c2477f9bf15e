/// <summary>
/// Base of SlotEntry, generic over the packet type (the non-generic PacketHandlerBase is another
/// class). The type is not in the tree; SlotEntry uses none of its members.
/// </summary>
internal abstract class PacketHandlerBase<T>
{
}
