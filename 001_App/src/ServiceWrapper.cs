sealed class ServiceWrapper : ServiceBase2, IServiceContract {

    readonly ServiceContext context;

    /// <summary>
    /// The context is stored as given, without a null check.
    /// </summary>
    internal ServiceWrapper(ServiceContext serviceContext) {
        context = serviceContext;
    }
}
