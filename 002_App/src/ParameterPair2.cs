/*
 * Pairs a channel endpoint with an access mode, throwing ArgumentNullException for either one when
 * it is null. The endpoint is checked first, so it is the one reported when both are null.
 */
using System;

internal sealed class ParameterPair2 : IdentifiedObject
{
    private readonly ChannelEndpoint2 endpoint;
    private readonly AccessMode mode;
    public ParameterPair2(ChannelEndpoint2 endpoint, AccessMode mode)
    {
        if (endpoint == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1645094370));
        }
        this.endpoint = endpoint;
        if (mode == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1645094381));
        }
        this.mode = mode;
    }
}
