internal sealed class ServiceConfiguration : RegistryBase {
	/// <summary>
	/// Registers a ServiceHolder and a WrappedHandler, each over a fresh ContextSource2.
	/// </summary>
	public ServiceConfiguration()
		: base((ProfileId)23013)
	{
		exvr((EvaluatorBase)new ServiceHolder(new ContextSource2()));
		exvr((TableAccessor)new WrappedHandler(new ContextSource2()));
	}
}
