/// <summary>
/// Wraps an existing packet by passing its header, context and body to the base constructor. It
/// then adds that same header twice more and copies its chain.
/// </summary>
internal class ChainedSession : PayloadMessage, ILevelProvider, DataPacket, Packet3, IContextHolder, BaseMessage {
    public ChainedSession(DataPacket source) : base(((BaseMessage)source).GetHeader(), ((IContextHolder)source).GetContext(), source.GetBody()) {
        AddHeader(((BaseMessage)source).GetHeader());
        AddHeader(((BaseMessage)source).GetHeader());
        SetChain(((Packet3)source).GetChain());
    }
}
