/*
 * Wraps a status code source and turns it into text made of a name and an optional detail.
 */
using System.Diagnostics;

internal sealed partial class PairDisplay
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string displayName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string description;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly CodecOption option;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string extra;

    public readonly StatusCode3 Source;

    public PairDisplay(StatusCode3 source)
    {
        Source = source;
    }

    public override string ToString()
    {
        // A null or empty name gives "<null>". With the name "A" and the detail "B" the result is
        // "A, B", and with no detail it is just "A".
        if (string.IsNullOrEmpty(GetName()))
        {
            return "<null>";
        }
        if (string.IsNullOrEmpty(GetDetail()))
        {
            return GetName();
        }
        return GetName() + ", " + GetDetail();
    }
}
