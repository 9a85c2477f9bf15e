/*
 * Wraps a State2 frame whose bwsp is set by passing the given tag through Decoder.apgi.
 */
using System.Runtime.CompilerServices;

#pragma warning disable CS0169, CS1591, CS8618

#nullable disable

internal struct StateHandle
{
    private State2 state;

    public StateHandle(string ignorableElementTag)
    {
        var frame = new State2();
        frame.bwsp = Decoder.apgi(ignorableElementTag);
        state = frame;
    }

    /// <summary>
    /// ConditionalWeakTable lets an entry drop out once nothing else references its string key.
    /// </summary>
    private static readonly ConditionalWeakTable<string, Holder2> cache = new ConditionalWeakTable<string, Holder2>();

    private static readonly object syncRoot = new object();
}
