/*
 * Holds a server identifier, which must not be null, together with key information, which may be
 * null.
 */
using System;

internal sealed class BindingPair : ValueEquality
{
    private readonly ServerId serverId;

    private readonly KeyInfo2 keyInfo;

    public BindingPair(ServerId serverId, KeyInfo2 keyInfo)
    {
        this.serverId = serverId ?? throw new ArgumentNullException("serverId");
        this.keyInfo = keyInfo;
    }
}
