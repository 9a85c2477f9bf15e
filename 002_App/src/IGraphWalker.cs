/*
 * Public contract that resets, traverses from a Packet3 with a visitor and a float threshold, and
 * visits contexts through callbacks.
 */
using System;

public interface IGraphWalker
{
    void Reset();
    bool Traverse(Packet3 packet, Func<IContextHolder, float, bool> visitor, float threshold);
    bool Visit(IContextHolder context, Action<IContextHolder> onContext, Action<Packet3> onPacket);
}
