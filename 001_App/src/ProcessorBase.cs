/// <summary>
/// Subclasses must implement Dispatch; the base adds no behaviour of its own.
/// </summary>
internal abstract class ProcessorBase
{
	public abstract void Dispatch(ProcessingContext2 context);
}
