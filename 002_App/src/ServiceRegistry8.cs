/// <summary>
/// Registry under profile 5081, registering a ServiceBinding8 and a PayloadAdapter, each with a
/// fresh ServiceConfig.
/// </summary>
internal sealed class ServiceRegistry8 : RegistryBase
{
    public ServiceRegistry8() : base((ProfileId)5081)
    {
        exvr((EvaluatorBase)new ServiceBinding8(new ServiceConfig()));
        exvr((TableAccessor)new PayloadAdapter(new ServiceConfig()));
    }
}
