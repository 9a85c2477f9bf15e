/// <summary>
/// Registry under profile 12060, registering a ContextBinder and an InnerWrapper2, each with fresh
/// ChannelOptions2.
/// </summary>
internal sealed class ServiceCatalog2 : RegistryBase
{
    public ServiceCatalog2() : base((ProfileId)12060)
    {
        exvr((TableAccessor)new ContextBinder(new ChannelOptions2()));
        exvr((EvaluatorBase)new InnerWrapper2(new ChannelOptions2()));
    }
}
