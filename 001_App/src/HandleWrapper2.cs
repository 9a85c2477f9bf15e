/// <summary>
/// Wraps a service context that stays fixed for the wrapper's lifetime.
/// </summary>
internal sealed class HandleWrapper2 : ServiceBase2, IServiceContract
{
    private readonly ServiceContext context;

    internal HandleWrapper2(ServiceContext context)
    {
        this.context = context;
    }
}
