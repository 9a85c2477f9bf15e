/// <summary>
/// Joins four base interfaces and adds byte-valued level and priority getters.
/// </summary>
internal interface ILevelProvider :
    DataPacket,
    Packet3,
    IContextHolder,
    BaseMessage
{
    byte GetLevel();
    byte GetPriority();
}
