/// <summary>
/// Keeps the codec given at construction for derived handlers.
/// </summary>
internal class HandlerBase : EvaluatorBase {
	protected readonly BaseCodec2 Context;
	public HandlerBase(BaseCodec2 context)
	{
		Context = context;
	}
}
