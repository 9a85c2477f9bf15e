internal sealed class ServiceHost : IdentifiedObject
{
    private readonly ffg source;
    private readonly ChannelEndpoint2 endpoint;
    private readonly TokenMap tokenMap;
    private readonly ParameterList parameters;
    public ServiceHost(ffg source, ChannelEndpoint2 endpoint, TokenMap tokenMap, ParameterList parameters)
    {
        // Source and endpoint are required; the token map and parameters may be null.
        if(source == null)
        {
            throw new System.ArgumentNullException(StringCache.LookupString(-1645098828));
        }
        this.source = source;
        if(endpoint == null)
        {
            throw new System.ArgumentNullException(StringCache.LookupString(-1645098839));
        }
        this.endpoint = endpoint;

        this.tokenMap = tokenMap;
        this.parameters = parameters;
    }
}
