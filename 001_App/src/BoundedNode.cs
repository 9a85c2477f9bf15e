/*
 * Builds a node from a context and channel state, keeping the mode only when ProtocolStatusCodes
 * reports it valid and throwing ArgumentException for any other value.
 */
using System;

internal sealed class BoundedNode : BoundedBase
{
    private readonly int backgroundColorMode;

    public BoundedNode(BindingContext context, ChannelState state, int mode)
        : base(context, state)
    {
        if (!ProtocolStatusCodes.IsValid(mode))
        {
            throw new ArgumentException(ProtocolStatusCodes.GetName(mode) + " is not a valid background color mode", "backgroundColorMode");
        }
        backgroundColorMode = mode;
    }
}
